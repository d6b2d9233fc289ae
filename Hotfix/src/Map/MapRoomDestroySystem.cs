/*
 * Resets a MapRoom when it is destroyed by zeroing its map, creation time and owner, clearing its
 * password and units, and dropping its monitor dictionary.
 */
using System.Numerics;
using Fantasy.Entitas;
using Fantasy.Entitas.Interface;
namespace RALRITIA.Map
{
    using Fantasy.Entitas.Interface;
    public class MapRoomDestroySystem : DestroySystem<MapRoom>
    {
        protected override void Destroy(MapRoom self)
        {
            self.Map = 0;
            self.Password = string.Empty;
            self.CreateTime = 0;
            self.Owner = 0;
            self.Units.Clear();
            // The monitor dictionary may be null, so it is cleared only when present.
            if (self.MapMonitorDict != null)
            {
                self.MapMonitorDict.Clear();
                self.MapMonitorDict = null;
            }
        }
    }
}
