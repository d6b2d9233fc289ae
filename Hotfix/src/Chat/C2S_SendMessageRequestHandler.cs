/*
 * Relays a chat message to a channel. The sender must name the channel it is currently in. The
 * message, stamped with the current time, goes to BroadcastChannel, which picks every online unit
 * whose CurrentChannel matches and sends through the gates.
 */
using Fantasy;
using Fantasy.Entitas;
using Fantasy.Async;
using Fantasy.Network.Interface;
using Fantasy.Helper;
#pragma warning disable CS8603
#pragma warning disable CS8625


namespace RALRITIA.Chat
{
    public sealed class C2S_SendMessageRequestHandler : RouteRPC<SocialUnit, C2S_SendMessageRequest, S2C_SendMessageResponse>
    {
        protected override async FTask Run(SocialUnit socialUnit, C2S_SendMessageRequest request, S2C_SendMessageResponse response, Action reply)
        {
            if (request.Target < 1)
            {
                response.ErrorCode = ErrorCode.ErrArgs;
                return;
            }

            // The check uses the unit's own CurrentChannel, which Enter sets and Exit clears. A
            // unit can therefore only talk in the channel it last joined.
            if (socialUnit.CurrentChannel != request.Target)
            {
                response.ErrorCode = ErrorCode.ChatNotChannel;
                return;
            }
            
            //这里直接向频道广播消息，收到频道消息的人，在逻辑服展示该消息就是了，记录所有的聊天请在逻辑服处理，但也可以这里发送一份给日志服
            SocialSceneHelper.BroadcastChannel(socialUnit.Scene, request.Target, new ChatMessageInfo()
            {
                 SendTime = TimeHelper.Now,
                 Content = request.Message
            });
            
            // Nothing is awaited above; the completed task satisfies the async signature.
            await FTask.CompletedTask;
        }
    }
}
