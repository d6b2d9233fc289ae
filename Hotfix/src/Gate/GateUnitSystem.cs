/*
 * Keeps a GateUnit's record of scene routes and runs its enter and exit calls to other scenes.
 * SceneRoutes holds two kinds of key in one dictionary: a route type maps to the unit's route id
 * inside that scene, and a scene type maps to the scene's own route id. Online sends
 * G2Common_EnterRequest and stores both entries plus the session's RouteComponent address. Offline
 * sends G2Common_ExitRequest with retries and removes both entries. The params overloads run route
 * types in order and stop at the first error.
 */
using System.Runtime.CompilerServices;
using Fantasy;
using Fantasy.Async;
using Fantasy.Network;
using Fantasy.Network.Interface;
using Fantasy.Platform.Net;
using RALRITIA.Common;

namespace RALRITIA.Gate;

public static class GateUnitSystem
{
    public static void RemoveAddress(this GateUnit self, int routType)
    {
        self.SceneRoutes.Remove(routType);
    }

    public static void AddAddress(this GateUnit self, int routType, long routeId)
    {
        self.SceneRoutes[routType] = routeId;
    }

    public static long GetAddress(this GateUnit self, int routType)
    {
        // A missing key gives 0, which the enter-map handler compares against a real RouteId, so 0
        // reads as not connected.
        return self.SceneRoutes.GetValueOrDefault(routType, 0);
    }

    /// <summary>
    /// 与其他服务器上线
    /// </summary>
    /// <param name="self"></param>
    /// <param name="routeType"></param>
    /// <returns></returns>
    public static async FTask<uint> Online(this GateUnit self, params int[] routeType)
    {
        // An empty or null list does nothing and returns Success.
        if (routeType is { Length: > 0 })
        {
            foreach (var route in routeType)
            {
                var ret = await Online(self, route);
                if (ret != ErrorCode.Success)
                    return ret;
            }
        }

        return ErrorCode.Success;
    }

    /// <summary>
    /// 与其他服务器上线
    /// </summary>
    /// <param name="self"></param>
    /// <param name="routeType"></param>
    /// <returns></returns>
    public static async FTask<uint> Online(this GateUnit self, int routeType, SceneConfig sceneConfig = null)
    {
        Session gateSession = self.Session;
        var routeComponent = gateSession.GetComponent<RouteComponent>();
        if (routeComponent == null)
        {
            routeComponent = gateSession.AddComponent<RouteComponent>();
        }

        if (sceneConfig == null)
        {
            // Without a config, the scene is looked up from the route type; the enter-map handler
            // passes one to pick a specific Map scene.
            sceneConfig = SceneConfigHelper.GetConfigByRouteType(routeType);
        }

        var sceneRouteId = sceneConfig.RouteId;

        {
            var response = (G2Common_EnterResponse)await self.Scene.NetworkMessagingComponent.CallInnerRoute(
                sceneRouteId,
                new G2Common_EnterRequest { AccountId = self.AccountID, GateRouteId = gateSession.RuntimeId });
            if (response.ErrorCode != ErrorCode.Success)
                return response.ErrorCode;

            // 进入服务器成功
            routeComponent.RemoveAddress(routeType);
            routeComponent.AddAddress(routeType, response.UnitRouteId);

            self.AddAddress(routeType, response.UnitRouteId);
            self.AddAddress(sceneConfig.SceneType, sceneRouteId);
        }

        return ErrorCode.Success;
    }

    /// <summary>
    /// 与其他服务器下线
    /// </summary>
    /// <param name="self"></param>
    /// <param name="routeType"></param>
    /// <returns></returns>
    public static async FTask<uint> Offline(this GateUnit self, long sessionId, params int[] routeType)
    {
        if (routeType is { Length: > 0 })
        {
            foreach (var route in routeType)
            {
                var ret = await Offline(self, sessionId, route);
                if (ret != ErrorCode.Success)
                    return ret;
            }
        }

        return ErrorCode.Success;
    }

    public static async FTask<uint> Offline(this GateUnit self, long sessionId, int routeType)
    {
        var sceneConfig = SceneConfigHelper.GetConfigByRouteType(routeType);
        var sceneRouteId = sceneConfig.RouteId;

        // A scene whose route id is below 1 counts as already left, and Success is returned
        // without a call.
        if (sceneRouteId < 1)
            return ErrorCode.Success;

        // Up to 10 attempts run back to back with no delay; only a Success reply removes the
        // unit's entries.
        for (int i = 0; i < 10; i++)
        {
            // GateRouteId is the sessionId argument, not read from self.Session, so the caller
            // decides which session the exit is for.
            var gameResponse = (Common2G_ExitResponse)await self.Scene.NetworkMessagingComponent.CallInnerRoute(
                sceneRouteId,
                new G2Common_ExitRequest() { AccountId = self.AccountID, GateRouteId = sessionId });
            if (gameResponse.ErrorCode == ErrorCode.Success)
            {
                self.RemoveAddress(routeType);
                self.RemoveAddress(sceneConfig.SceneType);
                return ErrorCode.Success;
            }
        }

        // After 10 failures the entries stay in SceneRoutes and ErrServer is returned, which also
        // stops the params overload.
        Log.Error($"重试多次还是退出失败，需检查,sessionId={sessionId} route={routeType}");
        return ErrorCode.ErrServer;
    }
}
