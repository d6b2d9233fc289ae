/*
 * Tears down MapManageComponent: every map in Maps is disposed, then Maps and MapIdMap are
 * emptied, undoing what the awake system filled.
 */
using Fantasy.Entitas;
using Fantasy.Entitas.Interface;
namespace RALRITIA.Map
{
    using Fantasy;
    using Fantasy.Async;
    using Fantasy.Entitas;
    using Fantasy.Entitas.Interface;
    using Fantasy.Event;
    public class MapManageComponentDestroySystem : DestroySystem<MapManageComponent>
    {
        protected override void Destroy(MapManageComponent self)
        {
            foreach (var (_, map) in self.Maps)
            {
                // Dispose triggers MapDestroySystem on each map, resetting its id, units and
                // lookups.
                map.Dispose();
            }
            self.Maps.Clear();
            // Emptied on destroy, matching the clear done on awake.
            self.MapIdMap.Clear();
            Fantasy.Log.Info("地图库清空---");
        }
    }
}
