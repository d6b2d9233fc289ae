/*
 * Applies a client's new facing to its MapUnit and forwards it to every unit in the same room, the
 * sender included, through each unit's gate route.
 */
namespace RALRITIA.Map
{
    using Fantasy;
    using Fantasy.Async;
    using Fantasy.Network.Interface;
    public class C2Map_LookHandler : Route<MapUnit, C2Map_Look>
    {
        protected override async FTask Run(MapUnit entity, C2Map_Look message)
        {
            var roomMgr = entity.Scene.GetComponent<RoomManageComponent>();
            int roomId = entity.RoomId;
            // Create never makes a room with an id below 1, so a unit whose RoomId is 0 stops
            // here.
            MapRoom room = roomMgr.Get(roomId);
            if (room == null)
                return;

            // 通知房间里的玩家，自己改变了朝向
            Map2C_LookeNotify notifyMessage = new Map2C_LookeNotify()
            {
                Id = entity.Id,
                Rotation = message.Rotation,
                Timestamp = message.Timestamp,
            };

            // The components are copied, so the entity keeps its own Rotation object; the notice
            // carries the client's timestamp unchanged.
            entity.Rotation.x = message.Rotation.x;
            entity.Rotation.y = message.Rotation.y;
            entity.Rotation.z = message.Rotation.z;
            foreach (var (id, unit) in room.Units)
            {
                entity.Scene.NetworkMessagingComponent.SendInnerRoute<Map2C_LookeNotify>(unit.GateRouteId, notifyMessage);
            }
            await FTask.CompletedTask;
        } 
    }
}
