#pragma warning disable CS9113
#pragma warning disable CS8625

using System;
using Fantasy.Event;
using Fantasy.Assembly;
using Fantasy.DataStructure.Collection;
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
    internal sealed partial class Main_EventSystemRegistrar : IEventSystemRegistrar
    {
        public void Register(OneToManyList<RuntimeTypeHandle, IEvent> events, OneToManyList<RuntimeTypeHandle, IEvent> asyncEvents)
        {
        }

        public void UnRegister(OneToManyList<RuntimeTypeHandle, IEvent> events, OneToManyList<RuntimeTypeHandle, IEvent> asyncEvents)
        {
        }
    }
}
