/*
 * Maps a route type to a scene type and returns the first scene config of that type. Every call
 * for a given type therefore resolves to the same single scene.
 */
using System.Linq;
using Fantasy;
using Fantasy.Async;
using Fantasy.Platform.Net;

namespace RALRITIA.Common;

public static class SceneConfigHelper
{
    //根据RoutedType来获取，GameOn消息 类型

    public static SceneConfig GetConfigByRouteType(int routeType)
    {
        // Route types that match none of the branches default to Game.
        var st = SceneType.Game;
        if(routeType == RouteType.GameRoute)
        {
            st = SceneType.Game;
        }
        else if(routeType == RouteType.SocialRoute)
        {
            st = SceneType.Social;
        }else if(routeType == RouteType.MapRoute)
        {
            st = SceneType.Map;
        }else if(routeType == RouteType.GateRoute)
        {
           st = SceneType.Gate;
        }

        return GetConfig(st);
    }
    public static SceneConfig GetConfig(int sceneType)
    {
        var configs = SceneConfigData.Instance.GetSceneBySceneType(sceneType);
        // First throws when no config of the requested type exists.
        return configs.First();
    }
}
