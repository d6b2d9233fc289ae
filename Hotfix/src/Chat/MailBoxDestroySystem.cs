/*
 * Resets a destroyed MailBox: its mail is disposed and dropped, and the type, times, sender id,
 * account list and received list go back to empty defaults.
 */
using Fantasy;
using Fantasy.Helper;
using Fantasy.Async;
using Fantasy.Entitas;
using Fantasy.Entitas.Interface;
using Fantasy.Pool;

namespace RALRITIA.Chat
{
    public sealed class MailBoxDestroySystem : DestroySystem<MailBox>
    {
        protected override void Destroy(MailBox self)
        {
            Fantasy.Log.Info("个人邮箱系统清理都做了什么？");
            if (self.Mail != null)
            {
                self.Mail.Dispose();
                // Nulling after dispose makes a repeated destroy skip the dispose.
                self.Mail = null;
            }
            self.BoxType = MailBoxType.None;
            self.CreateTime = 0;
            self.ExpireTime = 0;
            self.SendAccountId = 0;
            self.AccountId.Clear();
            self.Received.Clear();
        }
    }
}
