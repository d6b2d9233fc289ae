/*
 * On destroy, clears a PlayerBasicCache's fields and drops its entry from the scene's cache
 * manager. It also converts a cache entry into the RoleSimpleInfo message, with the same fields
 * that PlayerHelper.GetRoleSimpleInfo fills from a live Player.
 */
using System.Collections.Generic;
using Fantasy;
using Fantasy.Entitas;
using Fantasy.Entitas.Interface;

namespace RALRITIA.Game
{
    #region 销毁

    public class PlayerBasicCacheDestroySystem : DestroySystem<PlayerBasicCache>
    {

        protected override void Destroy(PlayerBasicCache self)
        {
            // Strings are reset to empty rather than null, and level, vip and expiration go to
            // zero.
            self.Country = string.Empty;
            self.NickName = string.Empty;
            self.Head = string.Empty;
            self.Level = 0;
            self.Vip = 0;
            self.ExpirationTime = 0;
            // 角色信息缓存： 通过角色runtimeId清理所拥有账户的id
            var playerBasicCacheManage = self.Scene.GetComponent<PlayerBasicCacheManageComponent>();
            // Null when the scene has no cache manager. Then there is no entry to remove.
            if(playerBasicCacheManage != null)
            {
                // Entries are keyed by the cache entity's runtime id.
                playerBasicCacheManage.PlayerRuntimeIdAccount.Remove(self.RuntimeId);
            }
            Fantasy.Log.Info("玩家缓存信息销毁成功, 缓存字典已经正常移除");
        }
    }

    #endregion

    public static class PlayerBasicCacheSystem
    {
        public static RoleSimpleInfo ToInfo(this PlayerBasicCache player)
        {
            // RoleId is the cache entity's own Id. UpdateCache creates each entry by passing the
            // player's id to PlayerBasicCacheFactory.Create.
            return new RoleSimpleInfo()
            {
                RoleId = player.Id,
                NickName = player.NickName,
                Head = player.Head,
                Country = player.Country,
                Level = player.Level,
                Vip = player.Vip
            };
        }
    }
}
