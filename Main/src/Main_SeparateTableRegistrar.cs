#pragma warning disable CS9113
#pragma warning disable CS8625
using Fantasy.Assembly;
using System.Collections.Generic;
// ReSharper disable InconsistentNaming
// ReSharper disable RedundantNameQualifier
// ReSharper disable RedundantUsingDirective
// ReSharper disable PartialTypeWithSinglePart
// ReSharper disable CheckNamespace
// ReSharper disable DoNotCallOverridableMethodsInConstructor
// ReSharper disable RedundantNullableDirective
// ReSharper disable InvalidXmlDocComment
// ReSharper disable BuiltInTypeReferenceStyle
// ReSharper disable SuggestVarOrType_SimpleTypes

namespace Fantasy.Generated
{
    internal sealed partial class Main_SeparateTableRegistrar : ISeparateTableRegistrar
    {
        private readonly List<ISeparateTableRegistrar.SeparateTableInfo> _separateTableInfos = new List<ISeparateTableRegistrar.SeparateTableInfo>();

        public List<ISeparateTableRegistrar.SeparateTableInfo> Register()
        {
            return _separateTableInfos;
        }

        public List<ISeparateTableRegistrar.SeparateTableInfo> UnRegister()
        {
            return _separateTableInfos;
        }
    }
}
