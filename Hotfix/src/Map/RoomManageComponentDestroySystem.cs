/*
 * On destruction, disposes each room in Rooms, then clears Rooms, RoomInfo and CodeMap and logs
 * that the component has been emptied.
 */
using Fantasy.Entitas;
using Fantasy.Entitas.Interface;
namespace RALRITIA.Map
{
    using Fantasy.Entitas.Interface;  
    public class RoomManageComponentDestroySystem : DestroySystem<RoomManageComponent>
    {
        protected override void Destroy(RoomManageComponent self)
        {
            foreach (var (_, room) in self.Rooms)
            {
                room.Dispose();
            }
            // Clearing happens after the loop so the collection is not modified while it is being
            // enumerated.
            self.Rooms.Clear();
            self.RoomInfo.Clear();
            self.CodeMap.Clear();
            Fantasy.Log.Info("地图房间管理组件销毁、 数据清空＝＝");
        }
    }
}
