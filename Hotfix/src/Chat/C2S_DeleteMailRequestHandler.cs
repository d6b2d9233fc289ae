/*
 * Handles a request to delete the caller's mail conversation with another account. Deletion takes
 * two steps: a first delete only records the caller in the conversation's RemoveId and saves it.
 * Once RemoveId holds more than one entry, the conversation is removed from the cache and from the
 * database.
 */
using Fantasy;
using Fantasy.Entitas;
using Fantasy.Async;
using Fantasy.Network.Interface;
using Fantasy.Platform.Net;
#pragma warning disable CS8603
#pragma warning disable CS8625

namespace RALRITIA.Chat
{
    public class C2S_DeleteMailRequestHandler : RouteRPC<SocialUnit, C2S_DeleteMailRequest, S2C_DeleteMailResponse>
    {
        protected override async FTask Run(SocialUnit entity, C2S_DeleteMailRequest request, S2C_DeleteMailResponse response, Action reply)
        {
            // Ids below 1 are rejected before any lookup.
            if (request.Id < 1)
            {
                response.ErrorCode = ErrorCode.ErrArgs;
                return;
            }
            var mailManageComponent = entity.Scene.GetComponent<MailManageComponent>();
            if (mailManageComponent == null)
            {
                Log.Error("组件不存在 MailManageComponent");
                response.ErrorCode = ErrorCode.ErrServer;
                return;
            }
            // GetConversation orders the two ids itself, so the same conversation is found
            // whichever side asks. It gives null when nothing is stored and the other id has no
            // basic role info.
            var conversation = await mailManageComponent.GetConversation(entity.Id, request.Id);
            if (conversation == null)
            {
                response.ErrorCode = ErrorCode.ErrArgs;
                return;
            }

            conversation.RemoveId.Add(entity.Id);
            // Example: A deletes first, the count becomes 1 and the conversation is saved. When B
            // deletes later the count is 2 and the conversation is deleted outright.
            if (conversation.RemoveId.Count > 1)
            {
                await mailManageComponent.DeleteConversation(entity.Id, request.Id);
            }
            else
            {
                // Save(true) stamps UpdateTime and writes at once instead of waiting for the timed
                // autosave.
                await conversation.Save(true);
            }
        }
    }
}
