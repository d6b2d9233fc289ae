using Fantasy.Entitas;
using Fantasy.Entitas.Interface;
using Fantasy.Pool;

namespace RALRITIA.Game
{
    public sealed class ItemContainerDestroySystem : DestroySystem<ItemContainer>
    {
        /// <summary>
        /// Only logs. Child items are not handled in this hook.
        /// </summary>
        protected override void Destroy(ItemContainer self)
        {
            Fantasy.Log.Info("物品容器清理-- 都有哪些？");
        }
    }
}
