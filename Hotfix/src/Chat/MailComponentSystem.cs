/*
 * Manages one unit's mailbox. Mails are kept by id, and a Timer index maps expiry times to mail
 * ids. Add stamps the times, evicts when full, stores the mail, can notify the owner's gate, and
 * saves the component. Remove undoes each of those steps. The destroy system disposes every mail
 * and empties both indexes.
 */
using Fantasy.Pool;
using System.Linq;
using Fantasy;
using Fantasy.Async;
using Fantasy.Entitas;
using Fantasy.Entitas.Interface;
using Fantasy.Helper;
using Fantasy.Platform.Net;
using Fantasy.Serialize;

#pragma warning disable CS8603
#pragma warning disable CS8602
#pragma warning disable CS8604
#pragma warning disable CS8625
namespace RALRITIA.Chat;
/// <summary>
/// 当MailComponent被Destroy的时候做的一些动作
/// </summary>
public class MailComponentDestroySystem : DestroySystem<MailComponent>
{
    protected override void Destroy(MailComponent self)
    {
        foreach (var (_, mail) in self.Mails)
        {
            mail.Dispose();
        }
        self.Mails.Clear();
        self.Timer.Clear();
        Fantasy.Log.Info("角色邮件管理清理都做了什么？");
    }
}
 
public static class MailComponentSystem
{
    /// <summary>
    /// 角色组件类型的增加方法扩展
    /// </summary>
    /// <param name="self"></param>
    /// <param name="mail"></param>
    /// <param name="sync"></param>
    public static async FTask Add(this MailComponent self,Mail mail,bool sync)
    {
        mail.CreateTime = TimeHelper.Now;
        // Every mail gets the same lifetime counted from now, overwriting the factory's
        // CreateTime.
        mail.ExpireTime = TimeHelper.Now + MailComponent.MaxExpireTime;
        
        if (self.Mails.Count >= MailComponent.MaxMailCount)
        {
            // When full, every mail id under the first Timer entry is removed. The ids are copied
            // with ToList because Remove edits Timer during the loop. Each Remove also saves and,
            // with sync, sends a Deleted notice.
            var (_, removeIds) = self.Timer.First();
            foreach (var removeId in removeIds.ToList())
            {
                await self.Remove(removeId, sync);
            }
        }
        
        self.Mails.Add(mail.Id, mail);
        self.Timer.Add(mail.ExpireTime, mail.Id);
        if (sync)
        {
            // The parent is cast to SocialUnit for its gate route, so the component must sit on a
            // social unit.
            self.Scene.NetworkMessagingComponent.SendInnerRoute(((SocialUnit)self.Parent).GateRouteId, new S2C_HaveMail() { Mail = mail.ToMailInfo() });
        }

        await self.Scene.World.Database.Save(self);
        Log.Info($"MailComponent Add id:{self.Id} mailId:{mail.Id} count:{self.Mails.Count}");
    }
 
    /// <summary>
    /// Returns 1 when the id is not held and ErrorCode.Success after a removal.
    /// </summary>
    public static async FTask<uint> Remove(this MailComponent self,long mailId, bool sync)
    {
        if (!self.Mails.Remove(mailId, out var mail))
        {
            return 1;
        }
        
        // Timer is keyed by the mail's ExpireTime, so that value must stay unchanged while the
        // mail is held.
        self.Timer.RemoveValue(mail.ExpireTime, mail.Id);
        mail.Dispose();
        if (sync)
        {
            self.Scene.NetworkMessagingComponent.SendInnerRoute(((SocialUnit)self.Parent).GateRouteId, new S2C_MailState()
            {
                MailState = (int)MailState.Deleted,
                MailId = mailId,
            });
        }
        
        await self.Scene.World.Database.Save(self);
        
        Log.Info($"MailComponent Remove id:{self.Id} mailId:{mail.Id} count:{self.Mails.Count}");
        return ErrorCode.Success;
    }
}
