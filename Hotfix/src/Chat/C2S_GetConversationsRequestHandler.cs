/*
 * Returns the caller's mail conversation list and logs how many milliseconds the whole lookup
 * took. Conversations come straight from the database, and each is turned into client info that
 * carries the other participant's role data.
 */
using Fantasy;
using Fantasy.Entitas;
using Fantasy.Async;
using Fantasy.DataStructure.Collection;
using Fantasy.Network.Interface;
using Fantasy.Platform.Net;
#pragma warning disable CS8603
#pragma warning disable CS8625

namespace RALRITIA.Chat
{
    public class C2S_GetConversationsRequestHandler : RouteRPC<SocialUnit, C2S_GetConversationsRequest, S2C_GetConversationsResponse>
    {
        protected override async FTask Run(SocialUnit entity, C2S_GetConversationsRequest request, S2C_GetConversationsResponse response, Action reply)
        {
            var stopwatch = new System.Diagnostics.Stopwatch();
            stopwatch.Start();
            
            var mailManageComponent = entity.Scene.GetComponent<MailManageComponent>();
            // Reads the database rather than the in-memory conversation cache, taking one page of
            // up to 50 conversations where the caller is either side, ordered by UpdateTime.
            var conversations = await mailManageComponent.GetConversations(entity.Id);
            // ToInfo skips conversations the caller has marked removed and fetches the other
            // participants' role info in one batched call.
            response.List = await conversations.ToInfo(entity.Scene,entity.Id);
            
            stopwatch.Stop();
            Log.Info($"查询会话列表耗时={stopwatch.ElapsedMilliseconds}");
        }
    }
}
