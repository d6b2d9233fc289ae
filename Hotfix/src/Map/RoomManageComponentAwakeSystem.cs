/*
 * On awake, queues free room ids 1 through 65535 and empties the room info and code maps.
 */
using Fantasy.Entitas;
using Fantasy.Entitas.Interface;
namespace RALRITIA.Map
{
    using Fantasy.Entitas.Interface; 
    public class RoomManageComponentAwakeSystem : AwakeSystem<RoomManageComponent>
    {
        protected override void Awake(RoomManageComponent self)
        {
            for (int i = 1; i <= 0xFFFF; i++)
            {
                // Each id is enqueued with itself as its priority.
                self.FreeIds.Enqueue(i, i);
            }
            self.RoomInfo.Clear();
            self.CodeMap.Clear();
        }
    }
}
