using Fantasy;
using Fantasy.Async;
using Fantasy.Entitas;
using Fantasy.Entitas.Interface;
using Fantasy.Helper;
#pragma warning disable CS8603
#pragma warning disable CS8602
#pragma warning disable CS8600
#pragma warning disable CS8625
namespace RALRITIA.Chat;
/// <summary>
/// 当直接销毁的时候，需要清楚邮件相关实体，确切的说是引用计数继续释放，这个组件会通过持久化保存在数据库
/// </summary>
public class MailBoxDestroySystem : DestroySystem<MailBox>
{
    protected override void Destroy(MailBox self)
    {
        if (self.Mail != null)
        {
            self.Mail.Dispose();
            self.Mail = null;
        }
        self.BoxType = MailBoxType.MailNothing;
        self.CreateTime = 0;
        self.ExpireTime = 0;
        self.SendAccountId = 0;
        self.AccountId.Clear();
        self.Received.Clear();
    }
}
