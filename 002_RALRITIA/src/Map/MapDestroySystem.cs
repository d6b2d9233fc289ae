using Fantasy.Entitas;
using Fantasy.Entitas.Interface;
using Fantasy.Pool;

namespace RALRITIA.Map
{
    public sealed class MapDestroySystem : DestroySystem<Map>
    {
        protected override void Destroy(Map self)
        {
            self.RoomInfoDcit.Clear();
            self.PictureInfoDict.Clear();
            self.MonitorTypeDict.Clear();
            // Strings are reset to empty rather than null, so they stay non-null after destroy.
            self.JsonFileName = "";
            self.Name = "";

            Fantasy.Log.Info("地图数据清理--ok");    
        }
    }
}
