using Fantasy;
using Fantasy.Async;
using Fantasy.Entitas.Interface;
using RALRITIA.Common;

namespace RALRITIA.Game;

public class PlayerBasicCacheManageComponentAwakeSystem : AwakeSystem<PlayerBasicCacheManageComponent>
{
    protected override void Awake(PlayerBasicCacheManageComponent self)
    {
    }
}

public class PlayerBasicCacheManageComponentDestroySystem : DestroySystem<PlayerBasicCacheManageComponent>
{
    protected override void Destroy(PlayerBasicCacheManageComponent self)
    {
        // 释放
        foreach (var (_, cache) in self.Players)
        {
            cache.Dispose();
        }

        self.Players.Clear();
    }
}
