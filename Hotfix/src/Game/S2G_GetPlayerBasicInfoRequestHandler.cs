/*
 * Answers other scenes' requests for players' basic role info on the Game scene, and gives any
 * scene extension methods to ask for it. CacheHandler sends S2G_GetPlayerBasicInfoRequest to the
 * Game scene's route. The handler there reads the ids from PlayerBasicCacheManageComponent and
 * copies what it finds into the response's RoleList.
 */
using Fantasy;
using Fantasy.Async;
using Fantasy.Network;
using Fantasy.Network.Interface;
using RALRITIA.Common;

namespace RALRITIA.Game;

public class S2G_GetPlayerBasicInfoRequestHandler : RouteRPC<Scene, S2G_GetPlayerBasicInfoRequest, G2S_GetPlayerBasicInfoResponse>
{
    protected override async FTask Run(Scene scene, S2G_GetPlayerBasicInfoRequest request, G2S_GetPlayerBasicInfoResponse response, Action reply)
    {
        var playerBasicCacheManageComponent = scene.GetComponent<PlayerBasicCacheManageComponent>();
        if (playerBasicCacheManageComponent != null)
        {
            var infos = await playerBasicCacheManageComponent.GetPlayerBasicCacheInfos(request.IdList);
            // When the cache component is missing or finds nothing, the reply goes back with an
            // empty RoleList and no error code set here.
            if (infos is { Count: > 0 })
            {
                response.RoleList.AddRange(infos);
            }
        }
    }
}

public static class CacheHandler
{
    /// <summary>
    /// 获取角色缓存数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public static async FTask<List<RoleSimpleInfo>> GetPlayerBasicCacheInfos(this Scene scene, List<long> id)
    {
        var gameSceneConfig = SceneConfigHelper.GetConfig(SceneType.Game);
        var gameRouteId = gameSceneConfig.RouteId;
        var gameResponse = (G2S_GetPlayerBasicInfoResponse)await scene.NetworkMessagingComponent.CallInnerRoute(gameRouteId, new S2G_GetPlayerBasicInfoRequest { IdList = id });
        // Any error code other than Success becomes an empty list, which is the same result as ids
        // with no cached data.
        if (gameResponse.ErrorCode != ErrorCode.Success)
        {
            return new List<RoleSimpleInfo>();
        }

        return gameResponse.RoleList;
    }

    /// <summary>
    /// 缓存的个人信息显示
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public static async FTask<RoleSimpleInfo> GetPlayerBasicCacheInfo(this Scene scene, long id)
    {
        var info = await GetPlayerBasicCacheInfos(scene, [id]);
        
        // An empty list, whether from an error or an unknown id, gives null, so callers need a
        // null check.
        if (info.Count > 0)
        {
            return info[0];
        }

        return null;
    }
}
