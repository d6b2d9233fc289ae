using Fantasy.Entitas;
using Fantasy.Entitas.Interface;

namespace RALRITIA.Map
{
    public sealed class RoomManageComponentAwakeSystem : AwakeSystem<RoomManageComponent>
    {
        protected override void Awake(RoomManageComponent self)
        {
            // Both room lookups start empty on awake. The destroy system clears them again.
            self.RoomInfo.Clear();
            self.CodeMap.Clear();
        }
    }
}
