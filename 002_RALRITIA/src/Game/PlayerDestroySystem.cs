using Fantasy.Entitas;
using Fantasy.Entitas.Interface;
using Fantasy.Pool;
using System.Collections.Generic;

namespace RALRITIA.Game
{
    public sealed class PlayerDestroySystem : DestroySystem<Player>
    {
        protected override void Destroy(Player self)
        {
            Fantasy.Log.Info($"清理角色--{self.Name}");

            Fantasy.Entitas.Component? component = self.Scene.GetComponent<PlayerManageComponent>();
            // Without the manager on the scene, all four removals are skipped.
            if (component != null)
            {
                PlayerManageComponent playerManage = (component as PlayerManageComponent)!;

                // 移除字典记录
                playerManage.SceneRunTimeIdToPlayer.Remove(self.RuntimeId);
                // All four keys (runtime, unit, account and session runtime id) are removed
                // together, so no map keeps pointing at this player.
                playerManage.PlayerIdToSceneRunTimeId.Remove(self.UnitId);
                playerManage.PlayerAcountIdToSceneRunTimeId.Remove(self.AccountId);
                playerManage.SessionRuntimeIdSceneRunTimeId.Remove(self.UnitSession.RuntimeId);
            }
        }
    }
}
