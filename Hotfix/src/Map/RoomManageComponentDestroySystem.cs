using Fantasy.Entitas;
using Fantasy.Entitas.Interface;
namespace RALRITIA.Map
{
    using global::RALRITIA.Map;
    using Fantasy.Entitas.Interface;  
    public class RoomManageComponentDestroySystem : DestroySystem<global::RALRITIA.Map.RoomManageComponent>
    {
        protected override void Destroy(global::RALRITIA.Map.RoomManageComponent self)
        {
            foreach (var (_, map) in self.Rooms)
            {
                map.Dispose();
            }
            self.Rooms.Clear();
            // RoomInfo and CodeMap are cleared together, so neither keeps entries the other lost.
            self.RoomInfo.Clear();
            self.CodeMap.Clear();
            Fantasy.Log.Info("地图房间管理组件销毁、 数据清空＝＝");
        }
    }
}
