/*
 * Handles a routed exit request by dispatching on the receiving scene's type. Game and Social
 * scenes take the account offline through their unit managers; Map scenes go through MapHelper.
 * Each path passes the account id and gate route id and then only logs. The response is never
 * written, so it returns with default values.
 */
using System;
using Fantasy;
using Fantasy.Async;
using Fantasy.Entitas;
using Fantasy.Entitas.Interface;
using Fantasy.Network.Interface;
using RALRITIA.Game;
using RALRITIA.Chat;

namespace RALRITIA.Common;

    public class G2Common_ExitRequestHandler : RouteRPC<Scene, G2Common_ExitRequest, Common2G_ExitResponse>
    {
        protected override async FTask Run(Scene scene, G2Common_ExitRequest request, Common2G_ExitResponse response, Action reply)
        {
            // Scene types other than Game, Social and Map fall through without any action.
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

        private async FTask RunGame(Scene scene, G2Common_ExitRequest request, Common2G_ExitResponse response)
        {
          
            #region 账号服
            var gameAccountManageComponent = scene.GetComponent<PlayerManageComponent>();
            // Nothing here checks the outcome of Offline; the log line follows regardless.
            await gameAccountManageComponent.Offline(request.AccountId, request.GateRouteId);
            #endregion

            Log.Info($"退出游戏服成功==");
        }

           private async FTask RunSocial(Scene scene, G2Common_ExitRequest request, Common2G_ExitResponse response)
        {
            #region 聊天服
            var chatUnitManageComponent = scene.GetComponent<SocialUnitManageComponent>();
            await chatUnitManageComponent.Offline(scene,request.AccountId, request.GateRouteId);
            #endregion
            Log.Info($"退出聊天服成功==");
        }

        private async FTask RunMap(Scene scene, G2Common_ExitRequest request, Common2G_ExitResponse response)
        {
            // The Map exit goes through MapHelper rather than through a component fetched in this
            // handler.
            await RALRITIA.Map.MapHelper.Offline(scene, request.AccountId, request.GateRouteId);
   
            Log.Info($"退出房间服成功==");
        }

     
}
