using Fantasy.Entitas.Interface;
using System.Collections.Generic;

namespace RALRITIA.Game
{
    public sealed class PlayerBasicCacheDestroySystem : DestroySystem<PlayerBasicCache>
    {
        protected override void Destroy(PlayerBasicCache self)
        {
            // 角色信息缓存： 通过角色runtimeId清理所拥有账户的id
            Fantasy.Entitas.Component? component = self.Scene.GetComponent<PlayerBasicCacheManageComponent>();
            // Null when the scene has no cache manager. Then there is no entry to remove.
            if(component != null)
            {
               PlayerBasicCacheManageComponent playerBasicCacheManage = (component as PlayerBasicCacheManageComponent)!;
                // Entries are keyed by the cache entity's runtime id.
                playerBasicCacheManage.PlayerRuntimeIdAcount.Remove(self.RuntimeId);
            }
            Fantasy.Log.Info("玩家缓存信息销毁成功, 缓存字典已经正常移除");

        }
    }
}
