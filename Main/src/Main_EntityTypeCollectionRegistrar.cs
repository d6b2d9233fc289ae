#pragma warning disable CS9113
#pragma warning disable CS8625


using System;
using System.Collections.Generic;
using Fantasy.Entitas;
using Fantasy.Assembly;
#if FANTASY_NET
using Fantasy.Analyzer;
#endif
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
    internal sealed partial class Main_EntityTypeCollectionRegistrar : IEntityTypeCollectionRegistrar
    {
        public List<Type> GetEntityTypes()
        {
            return new List<Type>(0);
        }
    }
}
