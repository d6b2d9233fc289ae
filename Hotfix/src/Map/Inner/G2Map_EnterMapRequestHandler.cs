/*
 * Handles the gate's request to put a MapUnit into a map and, when a room code is given, into that
 * room, and returns the units the client should see. The unit must already be in
 * MapUnitManageComponent, otherwise the reply is ErrServer.
 */
namespace RALRITIA.Map.Inner
{
    using Fantasy;
    using Fantasy.Async;
    using Fantasy.Network.Interface;
    public class G2Map_EnterMapRequestHandler : RouteRPC<Scene, G2Map_EnterMapRequest, Map2G_EnterMapResponse>
    {
        protected override async FTask Run(Scene entity, G2Map_EnterMapRequest request, Map2G_EnterMapResponse response, Action reply)
        {
            var roomMgr = entity.GetComponent<RoomManageComponent>();
            if( roomMgr == null)
            {
                response.ErrorCode = ErrorCode.ErrServer;
                return;
            }
            var mapUnitManage = entity.GetComponent<MapUnitManageComponent>();
            if ( mapUnitManage == null)
            {
                response.ErrorCode = ErrorCode.ErrServer;
                return;
            }
            MapUnit mapUnit = mapUnitManage.Get(request.AccountId); 
            if(mapUnit == null)
            {
                response.ErrorCode = ErrorCode.ErrServer;
                return;
            }

            // The map is entered before any room check, so the unit keeps its new MapId even when
            // the room part fails.
            response.ErrorCode = await mapUnit.EnterMap(request.MapId);
            if (response.ErrorCode != ErrorCode.Success)
                return;

            if (string.IsNullOrEmpty(request.RoomCode))
            {
                // 进入空场景
                response.Units = new List<MapUnitInfo>(1) { mapUnit.ToMapUnitInfo() };
                return;
            }

            // ParseCode throws on any character outside 0-9 and A-Z, so a lowercase code fails
            // here.
            RoomHelper.ParseCode(request.RoomCode, out uint serviceId, out int roomId);
            if ( serviceId <1 ||  roomId <1)
            {
                response.ErrorCode = ErrorCode.MapRoomIdError;
                return;
            }
             
            // Only the room sequence selects the room; the parsed serviceId must be at least 1 but
            // is not compared with this scene.
            MapRoom room = roomMgr.Get(roomId);
            if(room == null)
            {
                response.ErrorCode = ErrorCode.MapRoomIdError;
                return ;
            }
            
            // Enter sends the join notice to every room member, the newcomer included; RoomCode is
            // filled in whatever the result.
            response.ErrorCode = await room.Enter(mapUnit);
            response.RoomCode = room.Code;
            if (response.ErrorCode == ErrorCode.Success)
            {
                mapUnit.RoomId = room.RoomId;
                response.Units = room.ToMapUnitInfo();
            }
        }
    }
}
