/*
 * Connects a freshly logged-in GateUnit to the backend scenes and disconnects it again. Online
 * tags the session with the account and session ids and enters the Game scene. It records the
 * returned unit route on both the session's RouteComponent and the GateUnit, then enters the
 * Social scene. Offline leaves the Game, Social and Map scenes in that order.
 */
using Fantasy;
using Fantasy.Async;
using Fantasy.Network;
using Fantasy.Scheduler;

namespace RALRITIA.Gate;

public static class GateLoginHelper
{
    /// <summary>
    /// 上线，返回错误码
    /// </summary>
    /// <param name="gateUnit"></param>
    /// <returns></returns>
    public static async FTask<uint> Online(GateUnit gateUnit)
    {
        Session session = gateUnit.Session;
        var sessionComponent = session.AddComponent<GateUnitSessionComponent>();
        // Later handlers read AccountID from this component to find the GateUnit, so it is set
        // before any scene call.
        sessionComponent.AccountID = gateUnit.AccountID;
        sessionComponent.SessionId = session.RuntimeId;
        var routeComponent = session.GetComponent<RouteComponent>();
        if (routeComponent == null)
        {
            routeComponent = session.AddComponent<RouteComponent>();
        }

        // --------与Game服务器连接-------
        {
            // 先进入   
            var sceneConfig = Common.SceneConfigHelper.GetConfigByRouteType(RouteType.GameRoute);
            var gameRouteId = sceneConfig.RouteId;
            var gameResponse = (G2Common_EnterResponse)await gateUnit.Scene.NetworkMessagingComponent.CallInnerRoute(gameRouteId,
                new G2Common_EnterRequest
                {
                    AccountId = gateUnit.AccountID, GateRouteId = session.RuntimeId
                });
            if (gameResponse.ErrorCode != ErrorCode.Success)
            {
                return gameResponse.ErrorCode; // 给session通知错误码
            }

            // Removing before adding replaces any Game address already on this session's
            // RouteComponent.
            routeComponent.RemoveAddress(RouteType.GameRoute);
            routeComponent.AddAddress(RouteType.GameRoute, gameResponse.UnitRouteId);

            gateUnit.AddAddress(RouteType.GameRoute, gameResponse.UnitRouteId);
            gateUnit.AddAddress(sceneConfig.SceneType, gameRouteId);
        }

        // If Social entry fails, the Game entry made above stays recorded and only the error code
        // is returned.
        var socialErrorCode = await gateUnit.Online(RouteType.SocialRoute);
        if (socialErrorCode != ErrorCode.Success)
        {
            return socialErrorCode;
        }

        return ErrorCode.Success;
    }

    /// <summary>
    /// 下线
    /// </summary>
    /// <param name="gateUnit"></param>
    /// <param name="sessionId"></param>
    /// <returns></returns>
    public static async FTask<uint> Offline(GateUnit gateUnit, long sessionId)
    {
        Log.Info($"断线的session id={sessionId}");

        // 与所有服务器下线，不能用SceneConfigData管理的服务器列表，因为会被mapserver动态修改
        var ret = await gateUnit.Offline(sessionId, RouteType.GameRoute, RouteType.SocialRoute, RouteType.MapRoute);
        return ret;
    }
}
