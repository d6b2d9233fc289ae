/*
 * Removes a unit from the room named by a code, provided the unit is recorded as being in that
 * room.
 */
namespace RALRITIA.Map.Inner
{
    using Fantasy;
    using Fantasy.Async;
    using Fantasy.Network.Interface;
    public class G2Map_ExitRoomRequestHandler : RouteRPC<Scene, G2Map_ExitRoomRequest, Map2G_ExiRoomResponse>
    {
        protected override async FTask Run(Scene entity, G2Map_ExitRoomRequest request, Map2G_ExiRoomResponse response, Action reply)
        {
            var roomMgr = entity.GetComponent<RoomManageComponent>();
            var mapUnit = entity.GetComponent<MapUnitManageComponent>()?.Get(request.AccountId);
            RoomHelper.ParseCode(request.RoomCode, out uint serviceId, out int roomId);
            MapRoom room = roomMgr?.Get(roomId);
            // A missing room manager, room or unit, or a unit recorded in another room, all give
            // MapRoomIdError; the code's serviceId is not used.
            if (room == null || mapUnit == null || mapUnit.RoomId != roomId)
            {
                response.ErrorCode = ErrorCode.MapRoomIdError;
                return;
            }

            await room.Exit(request.AccountId);
            roomMgr.Check(roomId);
            mapUnit.RoomId = 0;
        }
    }
}
