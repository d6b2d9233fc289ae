using Fantasy.Entitas;
using Fantasy.Entitas.Interface;
using Fantasy.Network.Interface;
using Fantasy.Pool;

namespace RALRITIA.Chat
{
    public sealed class MailManageComponentDestroySystem : DestroySystem<MailManageComponent>
    {
        protected override void Destroy(MailManageComponent self)
        {
            // Only logs. Nothing else is released when the manager is destroyed.
            Fantasy.Log.Info("邮件管理清理都做了什么？");
        }
    }
}
