/*
 * Registers no event handlers: Register and UnRegister both receive the synchronous and
 * asynchronous event lists and return without adding or removing anything, so those lists stay as
 * they were.
 */
using Fantasy.Assembly;
using Fantasy.DataStructure.Collection;
using Fantasy.Event;
using System;
#pragma warning disable CS8625
#pragma warning disable CS0219

namespace Fantasy.Generated
{
    sealed class Entity_EventSystemRegistrar : IEventSystemRegistrar
    {
        public void Register(OneToManyList<RuntimeTypeHandle, IEvent> events, OneToManyList<RuntimeTypeHandle, IEvent> asyncEvents)
        {
        }

        public void UnRegister(OneToManyList<RuntimeTypeHandle, IEvent> events, OneToManyList<RuntimeTypeHandle, IEvent> asyncEvents)
        {
        }
    }
}
