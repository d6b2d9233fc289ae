/*
 * Resets a Map entity when it is destroyed. It zeroes the id, empties the unit, room, picture and
 * monitor collections, blanks the name fields and logs completion.
 */
using Fantasy.Entitas;
using Fantasy.Entitas.Interface;
using Fantasy.Pool;
namespace RALRITIA.Map
{
    using Fantasy.Entitas.Interface;
    public class MapDestroySystem : DestroySystem<Map>
    {
        protected override void Destroy(Map self)
        {
            self.MapId = 0;
            self.Units.Clear();
            self.RoomInfoDict.Clear();
            self.PictureInfoDict.Clear();
            self.MonitorTypeDict.Clear();
            self.JsonFileName = "";
            self.Name = "";

            Fantasy.Log.Info("地图数据清理--ok");
        }
    }
}
