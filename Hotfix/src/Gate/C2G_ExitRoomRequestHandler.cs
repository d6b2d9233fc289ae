/*
 * Handles a client leaving a map room through the Gate. After finding the player's GateUnit, it
 * accepts only the room code the unit last entered. It parses that code to find the Map scene
 * holding the room and asks that scene to remove the account. The unit's Map route addresses are
 * kept; only the stored room code is cleared.
 */
using Fantasy;
using Fantasy.Async;
using Fantasy.Network;
using Fantasy.Network.Interface;
using Fantasy.Platform.Net;
using RALRITIA.Map;

namespace RALRITIA.Gate;

public class C2G_ExitRoomRequestHandler : MessageRPC<C2G_ExitRoomRequest, G2C_ExitRoomResponse>
{
    protected override async FTask Run(Session session, C2G_ExitRoomRequest request, G2C_ExitRoomResponse response, Action reply)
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
        
        var gateUnit = gateUnitManageComponent.Get(gateUnitSessionComponent.AccountID);
        if (gateUnit == null)
        {
            response.ErrorCode = ErrorCode.ErrServer;
            return;
        }

        // Rejects a code that differs from the one set by the enter-map handler, including when
        // the unit is in no room and RoomCode is empty.
        if (gateUnit.RoomCode != request.RoomCode)
        {
            response.ErrorCode = ErrorCode.MapRoomIdError;
            return;
        }
        
        RoomHelper.ParseCode(request.RoomCode, out var serviceId, out var roomId);
        if (serviceId < 1 || roomId < 1)
        {
            response.ErrorCode = ErrorCode.MapRoomIdError; // 房间码错误
            return;
        }
        
        var sceneConfig = SceneConfigData.Instance.Get(serviceId);
        if (sceneConfig == null)
        {
            response.ErrorCode = ErrorCode.MapRoomIdError; // 房间码错误
            return;
        }
        
        // 房间退出
        var roomResponse = (Map2G_ExiRoomResponse)await session.Scene.NetworkMessagingComponent.CallInnerRoute(sceneConfig.RouteId, new G2Map_ExitRoomRequest() { AccountId = gateUnit.Id, RoomCode = request.RoomCode});
        if (roomResponse.ErrorCode != ErrorCode.Success)
        {
            response.ErrorCode = ErrorCode.MapRoomIdError;
            return;
        }
        
        // 退出成功
        gateUnit.RoomCode = string.Empty;
        response.RoomCode = request.RoomCode;
        response.ErrorCode = ErrorCode.Success;
    }
}
