/*
 * Forwards a client's property changes to the other units in its room; the properties are not
 * stored on the MapUnit.
 */
namespace RALRITIA.Map
{
    using Fantasy;
    using Fantasy.Async;
    using Fantasy.Network.Interface;
    public class C2Map_RolePropertyChangeHandler : Route<MapUnit, C2Map_RolePropertyChange>
    {
        protected override async FTask Run(MapUnit entity, C2Map_RolePropertyChange message)
        {
            var roomMgr = entity.Scene.GetComponent<RoomManageComponent>();
            int roomId = entity.RoomId;
            MapRoom room = roomMgr.Get(roomId);
            if (room == null)
                return;
            Map2C_RolePropertyChangeNotify notifyMessage = new Map2C_RolePropertyChangeNotify()
            {
                Id = entity.Id,
                Propertys = message.Propertys,
            };
            foreach (var (id, unit) in room.Units)
            {
                // The sender is skipped here, unlike the move and look notices, which go to every
                // room member.
                if (unit.Id == entity.Id)
                    continue;
                entity.Scene.NetworkMessagingComponent.SendInnerRoute<Map2C_RolePropertyChangeNotify>(unit.GateRouteId, notifyMessage);
            }
            await FTask.CompletedTask;
        } 
    }
}
