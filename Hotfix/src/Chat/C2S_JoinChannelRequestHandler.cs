/*
 * Moves the caller into a target chat channel. The target is resolved first through the channel
 * center, which checks its cache and then the database. The caller leaves its current channel only
 * when the target exists, so a failed join keeps the old membership. Entering adds the unit to the
 * channel's members and sets the unit's CurrentChannel, which later decides where it may send
 * messages.
 */
using Fantasy;
using Fantasy.Entitas;
using Fantasy.Async;
using Fantasy.Network.Interface;


#pragma warning disable CS8603
#pragma warning disable CS8625
namespace RALRITIA.Chat
{
    public class C2S_JoinChannelRequestHandler: RouteRPC<SocialUnit, C2S_JoinChannelRequest, S2C_JoinChannelResponse>
    {
        protected override async FTask Run(SocialUnit entity, C2S_JoinChannelRequest request, S2C_JoinChannelResponse response, Action reply)
        {
            // Target ids below 1 are rejected.
            if (request.Target < 1)
            {
                response.ErrorCode = ErrorCode.ErrArgs;
                return;
            }

            var channelCenter=entity.Scene.GetComponent<ChatChannelCenterComponent>();
            if (channelCenter == null)
            {
                response.ErrorCode = ErrorCode.ErrServer;
                return;
            }
            var newChannel= await channelCenter.Get(request.Target);
            // A CurrentChannel of 0 means no channel, since Exit resets it to 0.
            var oldChannelId=entity.CurrentChannel;
            // Rejoining the current channel exits and re-enters it, which ends in the same
            // membership.
            if (oldChannelId > 0 && newChannel != null)
            {
                var oldChannel= await channelCenter.Get(oldChannelId);
                if (oldChannel != null)
                {
                    oldChannel.Exit(entity);
                }
            }
            
            if (newChannel != null)
            {
                if (newChannel.ChannelType == (uint)ChannelType.World)
                {
                }else if (newChannel.ChannelType == (uint)ChannelType.Custom)
                {
                    
                }
                newChannel.Enter(entity);
            }
            else
            {
                // An unknown target gives ChatNotChannel and leaves the current channel unchanged.
                response.ErrorCode = ErrorCode.ChatNotChannel;
            }
        }
    }
}
