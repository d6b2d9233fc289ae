/*
 * Dispatches the Hotfix assembly's incoming network messages to their handlers by protocol code.
 * The handler resolver builds one instance of each handler when it is constructed and keeps that
 * instance's Handle method as a delegate. It then maps each code through a switch: plain messages
 * go through MessageHandler, and routed messages, which arrive with an entity, go through
 * RouteMessageHandler. The counts it reports, 4 and 18, equal the number of cases in each switch.
 * The protocol, opcode and response-type registrars report nothing: zero counts, empty fill
 * methods and an empty type list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Fantasy.Assembly;
using Fantasy.Async;
using Fantasy.Network;
namespace Fantasy.Generated
{
    #pragma warning disable CS0219
    #pragma warning disable CS8763
    #pragma warning disable CS1591
    internal sealed class Hotfix_MessageHandlerResolverRegistrar : IMessageHandlerResolver
    {
        /// <summary>
        /// Plain handlers take the session, rpc id, protocol code and message.
        /// </summary>
        private Func<Session,uint,uint,object,FTask> message_C2A_LoginRequestHandler;
        private Func<Session,uint,uint,object,FTask> message_C2G_EnterMapRequestHandler;
        private Func<Session,uint,uint,object,FTask> message_C2G_ExitRoomRequestHandler;
        private Func<Session,uint,uint,object,FTask> message_C2G_LoginRequestHandler;
        /// <summary>
        /// Routed handlers take an entity instead of the protocol code: session, entity, rpc id and
        /// message.
        /// </summary>
        private Func<Session,Fantasy.Entitas.Entity,uint,object,FTask> routeMessage_G2Common_EnterRequestHandler;
        private Func<Session,Fantasy.Entitas.Entity,uint,object,FTask> routeMessage_G2Common_ExitRequestHandler;
        private Func<Session,Fantasy.Entitas.Entity,uint,object,FTask> routeMessage_S2G_GetPlayerBasicInfoRequestHandler;
        private Func<Session,Fantasy.Entitas.Entity,uint,object,FTask> routeMessage_C2Game_GetItemsRequestHandler;
        private Func<Session,Fantasy.Entitas.Entity,uint,object,FTask> routeMessage_C2Game_GetRoleInfoRequestHandler;
        private Func<Session,Fantasy.Entitas.Entity,uint,object,FTask> routeMessage_S2G_ChatMessageHandler;
        private Func<Session,Fantasy.Entitas.Entity,uint,object,FTask> routeMessage_C2Map_CreateRoomRequestHandler;
        private Func<Session,Fantasy.Entitas.Entity,uint,object,FTask> routeMessage_C2Map_LookHandler;
        private Func<Session,Fantasy.Entitas.Entity,uint,object,FTask> routeMessage_C2Map_MoveHandler;
        private Func<Session,Fantasy.Entitas.Entity,uint,object,FTask> routeMessage_C2Map_RolePropertyChangeHandler;
        private Func<Session,Fantasy.Entitas.Entity,uint,object,FTask> routeMessage_G2Map_EnterMapRequestHandler;
        private Func<Session,Fantasy.Entitas.Entity,uint,object,FTask> routeMessage_G2Map_ExitRoomRequestHandler;
        private Func<Session,Fantasy.Entitas.Entity,uint,object,FTask> routeMessage_C2S_CreateChannelRequestHandler;
        private Func<Session,Fantasy.Entitas.Entity,uint,object,FTask> routeMessage_C2S_JoinChannelRequestHandler;
        private Func<Session,Fantasy.Entitas.Entity,uint,object,FTask> routeMessage_C2S_SendMessageRequestHandler;
        private Func<Session,Fantasy.Entitas.Entity,uint,object,FTask> routeMessage_C2S_DeleteMailRequestHandler;
        private Func<Session,Fantasy.Entitas.Entity,uint,object,FTask> routeMessage_C2S_GetConversationsRequestHandler;
        private Func<Session,Fantasy.Entitas.Entity,uint,object,FTask> routeMessage_C2S_SendMailRequestHandler;
        /// <summary>
        /// Each handler is created once here and its Handle method bound as a delegate, so dispatch
        /// is a direct delegate call with no handler built per message. Adding a handler needs a
        /// field, an assignment here, a switch case and a raised count.
        /// </summary>
        public Hotfix_MessageHandlerResolverRegistrar()
        {
            message_C2A_LoginRequestHandler = new RALRITIA.Authentication.Handler.C2A_LoginRequestHandler().Handle;
            message_C2G_EnterMapRequestHandler = new RALRITIA.Gate.C2G_EnterMapRequestHandler().Handle;
            message_C2G_ExitRoomRequestHandler = new RALRITIA.Gate.C2G_ExitRoomRequestHandler().Handle;
            message_C2G_LoginRequestHandler = new RALRITIA.Gate.C2G_LoginRequestHandler().Handle;
            routeMessage_G2Common_EnterRequestHandler = new RALRITIA.Common.G2Common_EnterRequestHandler().Handle;
            routeMessage_G2Common_ExitRequestHandler = new RALRITIA.Common.G2Common_ExitRequestHandler().Handle;
            routeMessage_S2G_GetPlayerBasicInfoRequestHandler = new RALRITIA.Game.S2G_GetPlayerBasicInfoRequestHandler().Handle;
            routeMessage_C2Game_GetItemsRequestHandler = new RALRITIA.Game.C2Game_GetItemsRequestHandler().Handle;
            routeMessage_C2Game_GetRoleInfoRequestHandler = new RALRITIA.Game.C2Game_GetRoleInfoRequestHandler().Handle;
            routeMessage_S2G_ChatMessageHandler = new RALRITIA.Gate.S2G_ChatMessageHandler().Handle;
            routeMessage_C2Map_CreateRoomRequestHandler = new RALRITIA.Map.C2Map_CreateRoomRequestHandler().Handle;
            routeMessage_C2Map_LookHandler = new RALRITIA.Map.C2Map_LookHandler().Handle;
            routeMessage_C2Map_MoveHandler = new RALRITIA.Map.C2Map_MoveHandler().Handle;
            routeMessage_C2Map_RolePropertyChangeHandler = new RALRITIA.Map.C2Map_RolePropertyChangeHandler().Handle;
            routeMessage_G2Map_EnterMapRequestHandler = new RALRITIA.Map.Inner.G2Map_EnterMapRequestHandler().Handle;
            routeMessage_G2Map_ExitRoomRequestHandler = new RALRITIA.Map.Inner.G2Map_ExitRoomRequestHandler().Handle;
            routeMessage_C2S_CreateChannelRequestHandler = new RALRITIA.Chat.C2S_CreateChannelRequestHandler().Handle;
            routeMessage_C2S_JoinChannelRequestHandler = new RALRITIA.Chat.C2S_JoinChannelRequestHandler().Handle;
            routeMessage_C2S_SendMessageRequestHandler = new RALRITIA.Chat.C2S_SendMessageRequestHandler().Handle;
            routeMessage_C2S_DeleteMailRequestHandler = new RALRITIA.Chat.C2S_DeleteMailRequestHandler().Handle;
            routeMessage_C2S_GetConversationsRequestHandler = new RALRITIA.Chat.C2S_GetConversationsRequestHandler().Handle;
            routeMessage_C2S_SendMailRequestHandler = new RALRITIA.Chat.C2S_SendMailRequestHandler().Handle;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public int GetMessageHandlerCount()
        {
            // Equals the four cases in MessageHandler; the two must change together when a handler
            // is added or removed.
            return 4;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public int GetRouteMessageHandlerCount()
        {
            // Equals the 18 cases in RouteMessageHandler.
            return 18;
        }

        /// <summary>
        /// Returns true as soon as a code matches and false for any other code, which tells the
        /// caller whether this assembly handles it.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public bool MessageHandler(Session session,uint rpcId,uint protocolCode,object message)
        {
            switch (protocolCode)
            {
                case 268445459:
                {
                    // Coroutine starts the handler without awaiting it, so MessageHandler returns
                    // true before the handler finishes. For example, code 268445460, the OpCode of
                    // C2G_LoginRequest, starts C2G_LoginRequestHandler and returns at once.
                    message_C2A_LoginRequestHandler.Invoke(session,rpcId,protocolCode,message).Coroutine();
                    return true;
                }
                case 268445458:
                {
                    // Codes 268445458 and 268445457 start the gate's enter-map and exit-room
                    // handlers.
                    message_C2G_EnterMapRequestHandler.Invoke(session,rpcId,protocolCode,message).Coroutine();
                    return true;
                }
                case 268445457:
                {
                    message_C2G_ExitRoomRequestHandler.Invoke(session,rpcId,protocolCode,message).Coroutine();
                    return true;
                }
                case 268445460:
                {
                    message_C2G_LoginRequestHandler.Invoke(session,rpcId,protocolCode,message).Coroutine();
                    return true;
                }
                default:
                {
                    // Unknown code: no handler runs.
                    return false;
                }
            }
        }

        /// <summary>
        /// Unlike MessageHandler, this awaits each handler, so the returned task completes only
        /// after the handler's own task does.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public async FTask<bool> RouteMessageHandler(Session session,Fantasy.Entitas.Entity entity,uint rpcId,uint protocolCode,object message)
        {
            switch (protocolCode)
            {
                case 1073751825:
                {
                    // protocolCode is not passed on; the handler receives session, entity, rpcId
                    // and message.
                    await routeMessage_G2Common_EnterRequestHandler.Invoke(session,entity,rpcId,message);
                    return true;
                }
                case 1073751826:
                {
                    await routeMessage_G2Common_ExitRequestHandler.Invoke(session,entity,rpcId,message);
                    return true;
                }
                case 1073751827:
                {
                    await routeMessage_S2G_GetPlayerBasicInfoRequestHandler.Invoke(session,entity,rpcId,message);
                    return true;
                }
                case 2281711377:
                {
                    await routeMessage_C2Game_GetItemsRequestHandler.Invoke(session,entity,rpcId,message);
                    return true;
                }
                case 2281711384:
                {
                    // 2281711384 is the OpCode of C2Game_GetRoleInfoRequest.
                    await routeMessage_C2Game_GetRoleInfoRequestHandler.Invoke(session,entity,rpcId,message);
                    return true;
                }
                case 939534097:
                {
                    // S2G_ChatMessageHandler is the only routed handler from RALRITIA.Gate; the
                    // gate's other three handlers are plain.
                    await routeMessage_S2G_ChatMessageHandler.Invoke(session,entity,rpcId,message);
                    return true;
                }
                case 2281711383:
                {
                    await routeMessage_C2Map_CreateRoomRequestHandler.Invoke(session,entity,rpcId,message);
                    return true;
                }
                case 2147493659:
                {
                    await routeMessage_C2Map_LookHandler.Invoke(session,entity,rpcId,message);
                    return true;
                }
                case 2147493658:
                {
                    await routeMessage_C2Map_MoveHandler.Invoke(session,entity,rpcId,message);
                    return true;
                }
                case 2147493654:
                {
                    await routeMessage_C2Map_RolePropertyChangeHandler.Invoke(session,entity,rpcId,message);
                    return true;
                }
                case 1073751828:
                {
                    // The G2Map enter and exit-room requests, 1073751828 and 1073751829, go to
                    // handlers in RALRITIA.Map.Inner.
                    await routeMessage_G2Map_EnterMapRequestHandler.Invoke(session,entity,rpcId,message);
                    return true;
                }
                case 1073751829:
                {
                    await routeMessage_G2Map_ExitRoomRequestHandler.Invoke(session,entity,rpcId,message);
                    return true;
                }
                case 2281711388:
                {
                    // 2281711388 to 2281711390 are the OpCodes of the create-channel, join-channel
                    // and send-message requests in ClientMap_Chat.Generate.cs.
                    await routeMessage_C2S_CreateChannelRequestHandler.Invoke(session,entity,rpcId,message);
                    return true;
                }
                case 2281711389:
                {
                    await routeMessage_C2S_JoinChannelRequestHandler.Invoke(session,entity,rpcId,message);
                    return true;
                }
                case 2281711390:
                {
                    await routeMessage_C2S_SendMessageRequestHandler.Invoke(session,entity,rpcId,message);
                    return true;
                }
                case 2281711387:
                {
                    await routeMessage_C2S_DeleteMailRequestHandler.Invoke(session,entity,rpcId,message);
                    return true;
                }
                case 2281711385:
                {
                    await routeMessage_C2S_GetConversationsRequestHandler.Invoke(session,entity,rpcId,message);
                    return true;
                }
                case 2281711386:
                {
                    await routeMessage_C2S_SendMailRequestHandler.Invoke(session,entity,rpcId,message);
                    return true;
                }
                default:
                {
                    // Completes with no handler run and reports false, leaving an unknown routed
                    // code to the caller.
                    await FTask.CompletedTask;
                    return false;
                }
            }
        }

    }

    internal sealed class Hotfix_NetworkProtocolRegistrar : INetworkProtocolRegistrar
    {
        public List<Type> GetNetworkProtocolTypes()
        {
            // Returns a new empty list on each call, so this assembly registers no protocol types.
            return new List<Type>();
        }

    }

    internal sealed class Hotfix_OpCodeRegistrar : IOpCodeRegistrar
    {
        public int GetOpCodeCount()
        {
            // Both counts are 0 and both Fill methods write nothing, so the counts and the fills
            // agree.
            return 0;
        }

        public int GetCustomRouteTypeCount()
        {
            return 0;
        }

        /// <summary>
        /// Leaves opCodes and types untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void FillOpCodeType(uint[] opCodes, Type[] types)
        {
        }

        public void FillCustomRouteType(uint[] opCodes, int[] routeTypes)
        {
        }
    }

    internal sealed class Hotfix_ResponseTypeRegistrar : IResponseTypeRegistrar
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public int GetRequestCount()
        {
            // No request-to-response pairs are reported, and FillResponseType writes nothing to
            // match.
            return 0;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void FillResponseType(uint[] opCodes, Type[] types)
        {
        }
    }
    #pragma warning restore CS0219  
    #pragma warning restore CS8763
    #pragma warning restore CS1591  
}
