using Fantasy.Entitas;
using Fantasy.Entitas.Interface;
using Fantasy.Pool;

namespace RALRITIA.Game
{
    public sealed class AwardItemDestroySystem : DestroySystem<AwardItem>
    {
        /// <summary>
        /// Logs the item name only. Nothing else is released here.
        /// </summary>
        protected override void Destroy(AwardItem self)
        {
            Fantasy.Log.Info($"奖励物品清理---{self.Name}");
        }
    }
}
