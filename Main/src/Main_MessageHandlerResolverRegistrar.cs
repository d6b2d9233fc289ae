/*
 * Implements the message-handler resolver with no handlers. Both count methods return zero, and
 * both dispatch methods return false for every session, id, protocol code and message. The direct
 * path returns synchronously, and the route path returns through FTask.
 */
#pragma warning disable CS9113
#pragma warning disable CS8625
#pragma warning disable CS8604

using System;
using Fantasy.Assembly;
using Fantasy.Async;
using Fantasy.Helper;
using System.Runtime.CompilerServices;
using Fantasy.Entitas;
using Fantasy.Network;

namespace Fantasy.Generated
{
    internal sealed partial class Main_MessageHandlerResolverRegistrar : IMessageHandlerResolver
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
            return false;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public async FTask<bool> RouteMessageHandler(Session session, Entity entity, uint rpcId, uint protocolCode, object message)
        {
            // Awaits an already-completed task so the async method has an await. The false result
            // then comes back through FTask without any real waiting.
            await FTask.CompletedTask;
            return false;
        }
    }
}
