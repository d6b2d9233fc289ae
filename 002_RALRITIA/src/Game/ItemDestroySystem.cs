using Fantasy;
using Fantasy.Entitas;
using Fantasy.Entitas.Interface;
using Fantasy.Pool;

namespace RALRITIA.Game
{
    public sealed class ItemDestroySystem : DestroySystem<Item>
    {
        /// <summary>
        /// Logs the item name only. Nothing else is released here.
        /// </summary>
        protected override void Destroy(Item self)
        {
            Fantasy.Log.Info($"角色物品删除--{self.Name}");
        }
    }
}
