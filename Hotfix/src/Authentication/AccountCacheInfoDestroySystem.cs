/*
 * Only logs an info message when an AccountCacheInfo entity is destroyed; nothing else is
 * released.
 */
using Fantasy.Entitas;
using Fantasy.Entitas.Interface;

namespace RALRITIA.Authentication
{
    public sealed class AccountCacheInfoDestroySystem : DestroySystem<AccountCacheInfo>
    {
        protected override void Destroy(AccountCacheInfo self)
        {
            Fantasy.Log.Info("账户计数对象清理， 正常");
        }
    }
}
