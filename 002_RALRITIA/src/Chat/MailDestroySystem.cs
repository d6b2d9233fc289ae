using Fantasy.Entitas;
using Fantasy.Entitas.Interface;
using Fantasy.Pool;

namespace RALRITIA.Chat
{
    public sealed class MailDestroySystem : DestroySystem<Mail>
    {
        protected override void Destroy(Mail self)
        {
            // Logs type and content of each destroyed mail.
            Fantasy.Log.Info($"邮件清理-邮件类型={self.mailType} 内容={self.content}");
        }
    }
}
