using Fantasy.Entitas;
using Fantasy.Entitas.Interface;

namespace RALRITIA.Map
{
    public sealed class MapManageComponentAwakeSystem : AwakeSystem<MapManageComponent>
    {
        protected override void Awake(MapManageComponent self)
        {
            // Cleared on awake, so MapIdMap starts empty each time the component starts.
            self.MapIdMap.Clear();
        }
    }
}
