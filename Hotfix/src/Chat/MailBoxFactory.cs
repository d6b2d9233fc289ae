#if Server
using System.Collections.Generic;
using Fantasy;
using Fantasy.Async;
using Fantasy.Entitas;
using Fantasy.Helper;
using RALRITIA.Game;
#pragma warning disable CS8603
#pragma warning disable CS8602

namespace RALRITIA.Chat;
/// <summary>
/// 通过放在工厂，设计，也可以通过方法拿出去维护，还有一种做法就是根据用途去设计静态方法
/// </summary>
public static class MailBoxFactory
{
    public static MailBox Create(Scene scene,long sendAccountId,Mail mail,int expireTime, List<long> accountIds)
    {
        var mailBox = Entity.Create<MailBox>(scene, isFromPool: true);
        mailBox.SendAccountId = sendAccountId;
        mailBox.Mail = mail;
        mailBox.ExpireTime = TimeHelper.Now + expireTime;
        mailBox.CreateTime = TimeHelper.Now;
        if (accountIds == null || accountIds.Count <= 0)
        {
            return mailBox;
        }
        
        foreach (var accountId in accountIds)
        {
            mailBox.AccountId.Add(accountId);
        }

        return mailBox;
    }

    public static MailBox Create(Scene scene, long sendAccountId, int expireTime, List<long> accountIds,
        string content, List<AwardItem> items = null)
    {
        var mail =MailFactory.Create(scene, content, items);
        return Create(scene, sendAccountId, mail, expireTime, accountIds);
    }
}
#endif
