namespace RALRITIA.Chat
{
    using global::RALRITIA.Game;
    using Fantasy.Entitas;
    using Fantasy.Entitas.Interface;
    public class MailDestroySystem : DestroySystem<global::RALRITIA.Chat.Mail>
    {
        protected override void Destroy(global::RALRITIA.Chat.Mail self)
        {
            self.OwnerId = 0;
            self.Sender = 0;
            self.Content = string.Empty;
            self.ExpireTime = 0;
            self.CreateTime = 0;
            self.State = global::RALRITIA.Chat.MailState.Unread;
            self.MailType = global::RALRITIA.Chat.MailType.User;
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
    using global::RALRITIA.Game;
    using Fantasy;
    using System.Collections.Generic;
    public static  class MailSystem
    {
        public static Fantasy.MailInfo ToMailInfo(this Mail mail)
        {
            return new Fantasy.MailInfo()
            {
                Id = mail.Id,
                Content = mail.Content,
                CreateTime = mail.CreateTime,
                MailState = (int)mail.State,
                MailType = (int)mail.MailType,
                Items = global::RALRITIA.Game.AwardItemSystem.ToAwardInfo(mail.Items),
            };
        }

        public static List<Fantasy.MailInfo> ToMailInfo(this List<Mail> mails)
        {
            List<Fantasy.MailInfo> infos = new List<Fantasy.MailInfo>(); 
            foreach (var mail in mails)
            {
                infos.Add(mail.ToMailInfo());
            }
            return infos;
        }
    }

}
