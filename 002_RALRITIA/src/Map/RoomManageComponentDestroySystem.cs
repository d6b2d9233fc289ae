using Fantasy.Entitas;
using Fantasy.Entitas.Interface;

namespace RALRITIA.Map
{
    public sealed class RoomManageComponentDestroySystem : DestroySystem<RoomManageComponent>
    {
        protected override void Destroy(RoomManageComponent self)
        {
            // RoomInfo and CodeMap are cleared together, so neither keeps entries the other lost.
            self.RoomInfo.Clear();
            self.CodeMap.Clear();
            Fantasy.Log.Info("地图房间管理组件销毁、 数据清空＝＝");
        }
    }
}
