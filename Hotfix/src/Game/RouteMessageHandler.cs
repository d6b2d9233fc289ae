/*
 * Route RPC handlers that answer a player's request for items and rig bindings, and for role info.
 * Each one fills the response from the Player entity the route delivers.
 */
using Fantasy;
using Fantasy.Async;
using Fantasy.Entitas;
using Fantasy.Network.Interface;
using System;

namespace RALRITIA.Game
{
    public class C2Game_GetItemsRequestHandler : RouteRPC<Player, C2Game_GetItemsRequest, Game2C_GetItemsResponse>
    {
        protected override async FTask Run(Player entity, C2Game_GetItemsRequest request, Game2C_GetItemsResponse response, Action reply)
        {
            // Assumes the container is attached, which Online does before adding the player to the
            // manager.
            PlayerItemContainerComponent itemContainer = entity.GetComponent<PlayerItemContainerComponent>();
            response.Items = itemContainer.GetItemInfos();
            response.Rigs = itemContainer.GetRigInfos();
            // Nothing is awaited here; the completed task satisfies the async signature.
            await FTask.CompletedTask;
        }
    }

    public class C2Game_GetRoleInfoRequestHandler : RouteRPC<Player, C2Game_GetRoleInfoRequest, Game2C_GetRoleInfoResponse>
    {
        protected override async FTask Run(Player entity, C2Game_GetRoleInfoRequest request, Game2C_GetRoleInfoResponse response, Action reply)
        {
            // The room code is a fixed string and is not derived from the player.
            response.RoomCode = "13AHVL";
            response.RoleInfo = entity.GetRoleInfo();
            await FTask.CompletedTask;
        }
    }

   
}
