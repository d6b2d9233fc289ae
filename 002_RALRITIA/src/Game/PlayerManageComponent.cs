using Fantasy.Entitas;
using Fantasy.Entitas.Interface;

namespace RALRITIA.Game
{
    public sealed class PlayerManageComponentAwakeSystem : AwakeSystem<PlayerManageComponent>
    {
        protected override void Awake(PlayerManageComponent self)
        {
            // All four lookup maps are emptied together here and on destroy. PlayerDestroySystem
            // removes single entries from the same four maps.
            self.SceneRunTimeIdToPlayer.Clear();
            self.PlayerIdToSceneRunTimeId.Clear();
            self.PlayerAcountIdToSceneRunTimeId.Clear();
            self.SessionRuntimeIdSceneRunTimeId.Clear();
        }
    }

    public sealed class PlayerManageComponentDestroySystem : DestroySystem<PlayerManageComponent>
    {
        protected override void Destroy(PlayerManageComponent self)
        {
            self.SceneRunTimeIdToPlayer.Clear();
            self.PlayerIdToSceneRunTimeId.Clear();
            self.PlayerAcountIdToSceneRunTimeId.Clear();
            self.SessionRuntimeIdSceneRunTimeId.Clear();
            Fantasy.Log.Info("游戏场景角色管理组件销毁成功，都清空了");
        }
    }
}
