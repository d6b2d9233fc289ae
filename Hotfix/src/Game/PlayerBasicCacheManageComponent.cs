/*
 * Lifecycle systems for the player cache manager. Awake empties the runtime-id-to-account map.
 * Destroy empties that map again, disposes each cached player held in Players, and then clears
 * that collection.
 */
using Fantasy;
using Fantasy.Async;
using RALRITIA.Common;
using Fantasy.Entitas.Interface;

namespace RALRITIA.Game
{
    public sealed class PlayerBasicCacheManageComponentAwakeSystem : AwakeSystem<PlayerBasicCacheManageComponent>
    {
        protected override void Awake(PlayerBasicCacheManageComponent self)
        {
            self.PlayerRuntimeIdAccount.Clear();

        }
    }

    public sealed class PlayerBasicCacheManageComponentDestroySystem : DestroySystem<PlayerBasicCacheManageComponent>
    {
        protected override void Destroy(PlayerBasicCacheManageComponent self)
        {
            self.PlayerRuntimeIdAccount.Clear();
            Fantasy.Log.Info("缓存组件销毁，正常");
            // 释放
            foreach (var (_, cache) in self.Players)
            {
                cache.Dispose();
            }

            // Cleared only after the loop, so every cached entry is disposed before the collection
            // drops its references.
            self.Players.Clear();
        }
    }
}
