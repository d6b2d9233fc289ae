/*
 * When an AccountTimeOut entity is destroyed, it disposes the Account found in the scene under its
 * parent's runtime id. It then cancels its pending network timer if one is registered.
 */
using Fantasy;
using Fantasy.Entitas;
using Fantasy.Entitas.Interface;
using Fantasy.Pool;

namespace RALRITIA.Authentication
{
    public sealed class AccountTimeOutDestroySystem : DestroySystem<AccountTimeOut>
    {
        protected override void Destroy(AccountTimeOut self)
        {
            Fantasy.Log.Info("账号销毁, 顺便清理超时计数器");
            // 账户记录器销毁

            // 记录超时 且 绑定账号存在
            long accountRuntimeId = self.Parent.To<Account>().RuntimeId;
            // The account may already be gone from the scene, so disposal is guarded by a null
            // check.
            var account = self.Scene.GetEntity(accountRuntimeId);
            if (account != null)
            {
                // 同时执行销毁
                account.Dispose();
            }
            // Zero means no timer is held; passing the field by ref lets Remove update the stored
            // id.
            if (self.TimerId != 0)
            {
                self.Scene.TimerComponent.Net.Remove(ref self.TimerId);
            }
        }
    }
}
