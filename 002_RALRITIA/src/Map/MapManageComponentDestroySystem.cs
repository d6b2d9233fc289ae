using Fantasy.Entitas;
using Fantasy.Entitas.Interface;

namespace RALRITIA.Map
{
    public sealed class MapManageComponentDestroySystem : DestroySystem<MapManageComponent>
    {
        protected override void Destroy(MapManageComponent self)
        {
            // Emptied on destroy, matching the clear done on awake.
            self.MapIdMap.Clear();
            Fantasy.Log.Info("地图库清空---");
        }
    }
}
