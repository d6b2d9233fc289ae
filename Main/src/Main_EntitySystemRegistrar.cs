#pragma warning disable CS9113
#pragma warning disable CS8625

using System;
using Fantasy.Entitas;
using Fantasy.Assembly;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
#if FANTASY_NET && DEBUG && FANTASY_DEVELOP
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
// ReSharper disable ClassWithVirtualMembersNeverInherited.Global
namespace Fantasy.Generated
{
    internal sealed partial class Main_EntitySystemRegistrar : IEntitySystemRegistrar
    {
        public void RegisterSystems(Dictionary<long, Action<Fantasy.Entitas.Entity>> awakeSystems,
            Dictionary<long, Action<Fantasy.Entitas.Entity>> updateSystems,
            Dictionary<long, Action<Fantasy.Entitas.Entity>> destroySystems,
            Dictionary<long, Action<Fantasy.Entitas.Entity>> deserializeSystems)
        {
        }

        public void UnRegisterSystems(Dictionary<long, Action<Fantasy.Entitas.Entity>> awakeSystems,
            Dictionary<long, Action<Fantasy.Entitas.Entity>> updateSystems,
            Dictionary<long, Action<Fantasy.Entitas.Entity>> destroySystems,
            Dictionary<long, Action<Fantasy.Entitas.Entity>> deserializeSystems)
        {
        }
    }
}
