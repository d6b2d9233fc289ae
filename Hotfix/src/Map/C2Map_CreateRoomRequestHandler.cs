/*
 * Handles a client's request to open a room on the map it has entered and returns the new room's
 * code.
 */
namespace RALRITIA.Map
{
    using Fantasy;
    using Fantasy.Async;
    using Fantasy.Network.Interface;
    public class C2Map_CreateRoomRequestHandler : RouteRPC<MapUnit, C2Map_CreateRoomRequest, Map2C_CreateRoomResponse>
    {
        protected override async FTask Run(MapUnit entity, C2Map_CreateRoomRequest request, Map2C_CreateRoomResponse response, Action reply)
        {
            if(entity.MapId != request.MapId)
            {
                response.ErrorCode = ErrorCode.MapCreateRoomNotEnter;
                return;
            }
            var roomMgr = entity.Scene.GetComponent<RoomManageComponent>();
            if(roomMgr == null)
            {
                response.ErrorCode = ErrorCode.ErrServer;
                return;
            }
            // Create returns null when no room id is free, which is reported as MapCreateRoomMax.
            // The requester becomes Owner but is not put into room.Units, and its RoomId is left
            // unchanged.
            MapRoom room = roomMgr.Create(entity.Id);
            if (room == null)
            {
                response.ErrorCode = ErrorCode.MapCreateRoomMax;
                return;
            }

            Fantasy.Log.Info($"创建房间=== sId={entity.Scene.SceneConfigId} map:{request.MapId} id={room.RoomId} code={room.Code}");
            response.RoomCode = room.Code;
            await FTask.CompletedTask;
        }
    }
}
