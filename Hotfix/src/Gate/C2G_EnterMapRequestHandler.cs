/*
 * Handles a client's request to enter a map room through the Gate. It finds the player's GateUnit
 * from the session's account id and parses the room code into a scene config id and a room id. If
 * the unit's Map address points elsewhere, it moves the unit to that scene, then asks that Map
 * scene to place the account in the room. On success the room code is stored on the GateUnit, and
 * the exit-room handler later checks it.
 */
using Fantasy;
using Fantasy.Async;
using Fantasy.Network;
using Fantasy.Network.Interface;
using Fantasy.Platform.Net;

namespace RALRITIA.Gate;

public class C2G_EnterMapRequestHandler : MessageRPC<C2G_EnterMapRequest, G2C_EnterMapResponse>
{
    protected override async FTask Run(Session session, C2G_EnterMapRequest request, G2C_EnterMapResponse response, Action reply)
    {
        if (string.IsNullOrEmpty(request.RoomCode))
        {
            response.ErrorCode = ErrorCode.MapRoomIdError;
            return;
        }

        var gateUnitSessionComponent = session.GetComponent<GateUnitSessionComponent>();
        if (gateUnitSessionComponent == null)
        {
            response.ErrorCode = ErrorCode.ErrServer;
            return;
        }
        var gateUnitManageComponent = session.Scene.GetComponent<GateUnitManageComponent>();
        if (gateUnitManageComponent == null)
        {
            response.ErrorCode = ErrorCode.ErrServer;
            return;
        }
        
        // GateUnitSessionComponent is added by GateLoginHelper.Online, so a session that hasn't
        // finished login fails here with ErrServer.
        var gateUnit = gateUnitManageComponent.Get(gateUnitSessionComponent.AccountID);
        if (gateUnit == null)
        {
            response.ErrorCode = ErrorCode.ErrServer;
            return;
        }
        
        uint serviceId = 0;
        int roomId = 0;
        if (!string.IsNullOrEmpty(request.RoomCode))
        {
            // ParseCode yields the Map scene's config id and the room id; either value below 1
            // marks the code as invalid.
            Map.RoomHelper.ParseCode(request.RoomCode, out serviceId, out roomId);
            if (serviceId < 1 || roomId < 1)
            {
                response.ErrorCode = ErrorCode.MapRoomIdError; // 房间码错误
                return;
            }
        }

        if (serviceId == 0)
        {
            var mapScenes = SceneConfigData.Instance.GetSceneBySceneType(SceneType.Map);
            serviceId = mapScenes.First().Id;
        }

        var sceneConfig = SceneConfigData.Instance.Get(serviceId);
        if (sceneConfig == null)
        {
            response.ErrorCode = ErrorCode.MapRoomIdError; // 房间码错误
            return;
        }

        // GetAddress returns 0 when the unit has no entry for this scene type, so a unit entering
        // a map for the first time also takes the switch branch.
        var oldServerRouteId = gateUnit.GetAddress(sceneConfig.SceneType);
        if (oldServerRouteId != sceneConfig.RouteId)
        {
            // Leaving the Map route before entering the new scene keeps the unit registered with
            // one Map scene; a failure at either step is reported as MapRoomIdError.
            var ret = await gateUnit.Offline(session.RuntimeId, RouteType.MapRoute); // 与其他服务器map服务器下线
            if (ret != ErrorCode.Success)
            {
                response.ErrorCode = ErrorCode.MapRoomIdError;
                return;
            }

            // Passing the config explicitly makes Online record this scene's RouteId under its
            // SceneType, so the next entry to the same scene skips this branch.
            ret = await gateUnit.Online(RouteType.MapRoute, sceneConfig);
            if (ret != ErrorCode.Success)
            {
                response.ErrorCode = ErrorCode.MapRoomIdError;
                return;
            }
        }
         
        // 与room上线
        var roomResponse = (Map2G_EnterMapResponse)await session.Scene.NetworkMessagingComponent.CallInnerRoute(sceneConfig.RouteId, new G2Map_EnterMapRequest() { AccountId = gateUnit.Id, RoomCode = request.RoomCode, MapId = request.MapId });
        if (roomResponse.ErrorCode != ErrorCode.Success)
        {
            response.ErrorCode = ErrorCode.MapRoomIdError;
            return;
        }
        
        // 进入map成功
        gateUnit.RoomCode = request.RoomCode; // 记录房间号
        response.Units = roomResponse.Units;
        response.RoomCode = request.RoomCode;
        response.MapId = request.MapId;
        response.ErrorCode = ErrorCode.Success;
    }
}
