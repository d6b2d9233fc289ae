/*
 * Handles a routed enter request on a Game, Social or Map scene. It dispatches on the receiving
 * scene's type to that scene's unit manager, which brings the account online with its gate route
 * id. On success the response carries the resulting entity's RuntimeId as UnitRouteId; on failure
 * it carries ERR_AccountOnlineError. Any other scene type leaves the response with only RouteType
 * set.
 */
using System;
using Fantasy;
using Fantasy.Async;
using Fantasy.Entitas;
using Fantasy.Entitas.Interface;
using Fantasy.Network.Interface;
using RALRITIA.Game;
using RALRITIA.Chat;
using RALRITIA.Map;

namespace RALRITIA.Common;

    public class G2Common_EnterRequestHandler : RouteRPC<Scene, G2Common_EnterRequest, G2Common_EnterResponse>
    {
        protected override async FTask Run(Scene scene, G2Common_EnterRequest request, G2Common_EnterResponse response, Action reply)
        {
            // RouteType is echoed before dispatch, so it is present even in failure replies.
            response.RouteType = request.RouteType;
            switch (scene.SceneType)
            {
                case SceneType.Game:
                    await RunGame(scene, request, response);
                  
                    break;
                case SceneType.Social:
                     await RunSocial(scene, request, response);
                    break;
                case SceneType.Map:
                    await RunMap(scene, request, response);
                    break;
                 
            }
            await FTask.CompletedTask;
        }

        private async FTask RunGame(Scene scene, G2Common_EnterRequest request, G2Common_EnterResponse response)
        {
          
            #region 账号服
            var gameAccountManageComponent = scene.GetComponent<PlayerManageComponent>();
            // A null result is reported as ERR_AccountOnlineError, and UnitRouteId is left unset.
            var account = await gameAccountManageComponent.Online(request.AccountId, request.GateRouteId);
            if(account == null)
            {
                response.ErrorCode = ErrorCode.ERR_AccountOnlineError;
                return;
            }
            #endregion
            // UnitRouteId is the entity's RuntimeId, not the account id.
            response.UnitRouteId = account.RuntimeId;
            Log.Info($"登录到游戏服成功，id={ response.UnitRouteId }");
        }

        private async FTask RunSocial(Scene scene, G2Common_EnterRequest request, G2Common_EnterResponse response)
        {
            #region 聊天服
            var chatUnitManageComponent = scene.GetComponent<SocialUnitManageComponent>();
            // Unlike the Game manager, the Social and Map managers also take the scene as an
            // argument.
            var account = await chatUnitManageComponent.Online(scene,request.AccountId, request.GateRouteId);
            if(account == null)
            {
                response.ErrorCode = ErrorCode.ERR_AccountOnlineError;
                return;
            }
            #endregion
            response.UnitRouteId = account.RuntimeId;
            Log.Info($"登录到社交服成功，id={ response.UnitRouteId }");
        }

        private async FTask RunMap(Scene scene, G2Common_EnterRequest request, G2Common_EnterResponse response)
        {
            #region 地图服
        var mapUnitManageComponent = scene.GetComponent<MapUnitManageComponent>();
            // Follows the same null check and response shape as the Game and Social paths.
            var account = await mapUnitManageComponent.Online( scene,request.AccountId, request.GateRouteId);
            if(account == null)
            {
                response.ErrorCode = ErrorCode.ERR_AccountOnlineError;
                return;
            }
            #endregion
            response.UnitRouteId = account.RuntimeId;
            Log.Info($"登录到地图服成功，id={ response.UnitRouteId }");
        }


     
}
