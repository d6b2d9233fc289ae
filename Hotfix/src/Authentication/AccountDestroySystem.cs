/*
 * When an Account is destroyed, logs and then clears its username, password, creation and login
 * times and region, so the entity keeps no credentials afterwards.
 */
using Fantasy;
using Fantasy.Async;
using Fantasy.Entitas;
using Fantasy.Entitas.Interface;
using Fantasy.Pool;

namespace RALRITIA.Authentication
{
    public sealed class AccountDestroySystem : DestroySystem<Account>
    {
        protected override void Destroy(Account self)
        {
            Fantasy.Log.Info("账号成功销毁，传输链接和传来的登录名都处理一波");
            self.Username = null;
            self.Password = null;
            self.CreateTime = 0;
            self.LoginTime = 0;
            self.Region = 0;
        }
    }
}
