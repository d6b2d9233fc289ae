/*
 * Sends a mail from the caller to another account inside their shared conversation. After checking
 * the target and the two scene components, it loads or creates the conversation and refuses if the
 * caller may not send yet. It then builds the mail and appends it to the conversation. Last, it
 * pushes an S2C_HaveMail notice with the conversation key to the caller's gate route. The notice
 * also goes to the target's gate route when the target is online on this scene.
 */
using System.Threading.Channels;
using Fantasy;
using Fantasy.Entitas;
using Fantasy.Async;
using Fantasy.Network.Interface;
using Fantasy.Platform.Net;
#pragma warning disable CS8603
#pragma warning disable CS8625

namespace RALRITIA.Chat
{
    public class C2S_SendMailRequestHandler : RouteRPC<SocialUnit, C2S_SendMailRequest, S2C_SendMailResponse>
    {
        protected override async FTask Run(SocialUnit entity, C2S_SendMailRequest request, S2C_SendMailResponse response, Action reply)
        {
            if (request.Target < 1)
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
            var chatUnitManage = entity.Scene.GetComponent<SocialUnitManageComponent>();
            if (chatUnitManage == null)
            {
                Log.Error("组件不存在 SocialUnitManageComponent");
                response.ErrorCode = ErrorCode.ErrServer;
                return;
            }
            
            // Null here means no stored conversation and no basic role info for the target, which
            // is treated as a bad argument.
            var conversation = await mailManageComponent.GetConversation(entity.Id, request.Target);
            if (conversation == null)
            {
                response.ErrorCode = ErrorCode.ErrArgs;
                return;
            }

            // CanSend is true for an empty conversation or when any held mail came from someone
            // else. With mails [A] only, A gets MailNotReply; once B has sent, [A, B], A may send
            // again.
            if (!conversation.CanSend(entity.Id))
            {
                response.ErrorCode = ErrorCode.MailNotReply;
                return;
            }
            
            var mail = MailFactory.Create(entity.Scene, request.Content);

            mail.Sender = entity.Id;
            // OwnerId holds the recipient's account id.
            mail.OwnerId = request.Target;
            // Add saves at once only for mails with items. The factory gets no items here, so the
            // save waits for the timed autosave.
            await conversation.Add(mail);

            var res = new S2C_HaveMail() { Mail = mail.ToMailInfo() ,Key = conversation.Key};
            
            entity.Scene.NetworkMessagingComponent.SendInnerRoute(entity.GateRouteId, res);
            // Get returns null when the target has no unit on this scene; then only the sender is
            // notified.
            var chatUnit= chatUnitManage.Get(request.Target);
            if (chatUnit != null)
            {
                entity.Scene.NetworkMessagingComponent.SendInnerRoute(chatUnit.GateRouteId, res);
            }
        }
    }
}
