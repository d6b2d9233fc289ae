using System.Numerics;
using Fantasy.Entitas;
using Fantasy.Entitas.Interface;

namespace RALRITIA.Map
{
    public class MapRoomDestroySystem : DestroySystem<MapRoom>
    {
        protected override void Destroy(MapRoom self)
        {
            // The null check lets a repeated destroy pass. The field is nulled after clearing.
            if (self.MapMonitorDict != null)
            {
                self.MapMonitorDict.Clear();
                self.MapMonitorDict = null;
            }
        }
    }
}
