/*
 * On awake, asks MapFactory for a map for each id from 1 to 99 and adds each non-null result, then
 * empties MapIdMap.
 */
using Fantasy.Entitas;
using Fantasy.Entitas.Interface;
namespace RALRITIA.Map
{
    using Fantasy.Entitas.Interface;   
    public class MapManageComponentAwakeSystem : AwakeSystem<MapManageComponent>
    {
        protected override void Awake(MapManageComponent self)
        {
            // The upper bound is exclusive, so id 100 is never requested.
            for(int i =1; i<100; ++i)
            {
                var map = MapFactory.Create(self.Scene, i);
                if (map != null)
                {
                    self.Add(map);
                }
            }
            self.MapIdMap.Clear();
        }
    }
}
