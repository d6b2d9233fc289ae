/*
 * Resolves no message handlers: both counts are zero and both dispatch methods report that nothing
 * handled the message.
 */
using Fantasy.Assembly;
using System;
using System.Runtime.CompilerServices;
using Fantasy;
using Fantasy.Async;
using Fantasy.Entitas;
using Fantasy.Network;
#pragma warning disable CS8625
#pragma warning disable CS0219

namespace Fantasy.Generated
{
    sealed class Entity_MessageHandlerResolverRegistrar : IMessageHandlerResolver
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public int GetMessageHandlerCount()
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public int GetRouteMessageHandlerCount()
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public bool MessageHandler(Session session, uint rpcId, uint protocolCode, object message)
        {
            // Returning false tells the caller the session message went unhandled; none of the
            // arguments are read.
            return false;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public async FTask<bool> RouteMessageHandler(Session session, Entity entity, uint rpcId, uint protocolCode, object message)
        {
            // Awaiting the already completed task keeps the method async without doing any work,
            // so awaiting it yields false.
            await FTask.CompletedTask;
            return false;
        }
    }
}
