/*
 * Handles a routed request from a social unit to create a chat channel. It asks the scene's
 * channel center to build, cache and save a new channel credited to the caller's role, then
 * returns the new channel id.
 */
using Fantasy;
using Fantasy.Entitas;
using Fantasy.Async;
using Fantasy.Network.Interface;
#pragma warning disable CS8603
#pragma warning disable CS8625

namespace RALRITIA.Chat
{
    public class C2S_CreateChannelRequestHandler: RouteRPC<SocialUnit, C2S_CreateChannelRequest, S2C_CreateChannelResponse>
    {
        protected override async FTask Run(SocialUnit entity, C2S_CreateChannelRequest request, S2C_CreateChannelResponse response, Action reply)
        {
            var channelCenter = entity.Scene.GetComponent<ChatChannelCenterComponent>();
            
            // Without a channel center the scene cannot create channels, so the reply carries a
            // server error and no channel id.
            if (channelCenter == null)
            {
                response.ErrorCode = ErrorCode.ErrServer;
                return;
            }

            // Creating does not enter the caller into the channel; the unit's CurrentChannel is
            // left as it was.
            var channel = await channelCenter.Create(entity);

            response.ChannelId = channel.Id;
        }
    }
}
