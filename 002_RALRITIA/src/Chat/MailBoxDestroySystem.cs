using Fantasy.Async;
using Fantasy.Entitas;
using Fantasy.Entitas.Interface;
using Fantasy.Pool;

namespace RALRITIA.Chat
{
    public sealed class MailBoxDestroySystem : DestroySystem<MailBox>
    {
        /// <summary>
        /// Only logs. Nothing else is released when a mailbox is destroyed.
        /// </summary>
        protected override void Destroy(MailBox self)
        {
            Fantasy.Log.Info("个人邮箱系统清理都做了什么？");
        }
    }
}
