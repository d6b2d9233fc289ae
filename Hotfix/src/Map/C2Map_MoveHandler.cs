/*
 * Stores a client's reported position and rotation on its MapUnit and sends a move notice to every
 * unit in its room, the sender included.
 */
namespace RALRITIA.Map
{
    using Fantasy;
    using Fantasy.Async;
    using Fantasy.Helper;
    using Fantasy.Network.Interface;
    public class C2Map_MoveHandler : Route<MapUnit, C2Map_Move>
    {
        protected override async FTask Run(MapUnit entity, C2Map_Move message)
        {
            var roomMgr = entity.Scene.GetComponent<RoomManageComponent>();
            int roomId = entity.RoomId;
            // A unit that is in no room returns here before anything is stored or sent.
            MapRoom room =  roomMgr.Get(roomId);
            if (room == null)
                return;

            // 通知房间里的玩家，自己改变了位置
            Map2C_MoveNotify notifyMessage = new Map2C_MoveNotify()
            {
                Id = entity.Id,
                Position = message.Position,
                Rotation = message.Rotation,
                IsStop = message.IsStop,
                Direction = message.Direction,
                Timestamp = TimeHelper.Now,
            };

            // The notice is stamped with server time from TimeHelper.Now and shares the message's
            // Position and Rotation objects, while the entity receives copies of the components.
            entity.Position.x = message.Position.x;
            entity.Position.y = message.Position.y;
            entity.Position.z = message.Position.z;
            entity.Rotation.x = message.Rotation.x;
            entity.Rotation.y = message.Rotation.y;
            entity.Rotation.z = message.Rotation.z;
            foreach (var (id, unit) in room.Units)
            {
                entity.Scene.NetworkMessagingComponent.SendInnerRoute<Map2C_MoveNotify>(unit.GateRouteId, notifyMessage);
            }
            await FTask.CompletedTask;
        } 
    }
}
