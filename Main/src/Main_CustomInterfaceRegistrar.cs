#pragma warning disable CS9113
#pragma warning disable CS8625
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

using System;
using Fantasy.Assembly;
using Fantasy.DataStructure.Collection;
#if FANTASY_NET
using Fantasy.Analyzer;
#endif

namespace Fantasy.Generated
{
    internal sealed partial class Main_CustomInterfaceRegistrar : ICustomInterfaceRegistrar
    {
        public void Register(OneToManyList<long, Type> customRegistrar)
        {
        }

        public void UnRegister(OneToManyList<long, Type> customRegistrar)
        {
        }
    }
}
