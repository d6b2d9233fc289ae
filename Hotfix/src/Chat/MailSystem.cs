/*
 * Resets a destroyed Mail and disposes its attached items. Also converts Mail entities into
 * MailInfo messages, sending the enums as ints and the items through AwardItemSystem.ToAwardInfo.
 */
namespace RALRITIA.Chat
{
    using RALRITIA.Game;
    using Fantasy.Entitas;
    using Fantasy.Entitas.Interface;
    public class MailDestroySystem : DestroySystem<Mail>
    {
        protected override void Destroy(Mail self)
        {
            self.OwnerId = 0;
            self.Sender = 0;
            self.Content = string.Empty;
            self.ExpireTime = 0;
            self.CreateTime = 0;
            self.State = MailState.Unread;
            self.MailType = MailType.User;
            // Each item is disposed before the list is cleared, so the mail keeps no reference to
            // a disposed entity.
            foreach(var item in self.Items)
            {
                item.Dispose();
            }
            self.Items.Clear();
            // Logs type and content of each destroyed mail.
            Fantasy.Log.Info($"邮件清理-邮件类型={self.MailType} 内容={self.Content}");
        }
    }
}

namespace RALRITIA.Chat
{
    using RALRITIA.Game;
    using Fantasy;
    using System.Collections.Generic;
    public static  class MailSystem
    {
        /// <summary>
        /// State and MailType go out as their int values, so the receiver must use the same enum
        /// numbering.
        /// </summary>
        public static MailInfo ToMailInfo(this Mail mail)
        {
            return new MailInfo()
            {
                Id = mail.Id,
                Content = mail.Content,
                CreateTime = mail.CreateTime,
                MailState = (int)mail.State,
                MailType = (int)mail.MailType,
                Items = AwardItemSystem.ToAwardInfo(mail.Items),
            };
        }

        /// <summary>
        /// Keeps the input order; an empty list gives an empty list.
        /// </summary>
        public static List<MailInfo> ToMailInfo(this List<Mail> mails)
        {
            List<MailInfo> infos = new List<MailInfo>(); 
            foreach (var mail in mails)
            {
                infos.Add(mail.ToMailInfo());
            }
            return infos;
        }
    }

}
