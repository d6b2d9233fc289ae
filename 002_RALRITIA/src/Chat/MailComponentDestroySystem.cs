using Fantasy.Entitas;
using Fantasy.Entitas.Interface;
using Fantasy.Pool;

namespace RALRITIA.Chat
{
    public sealed class MailComponentDestroySystem : DestroySystem<MailComponent>
    {
        /// <summary>
        /// Only logs. Nothing else is released when this component is destroyed.
        /// </summary>
        protected override void Destroy(MailComponent self)
        {
            Fantasy.Log.Info("角色邮件管理清理都做了什么？");
        }
    }
}
