/*
 * Takes an account's MapUnit offline. It first leaves its room, while RoomId can still be read,
 * and then MapUnitManageComponentSystem.Offline removes the unit if the gate route matches.
 */
namespace RALRITIA.Map
{
    using Fantasy.Entitas.Interface;  
    using Fantasy;
    using Fantasy.Async;

    public static  class MapHelper
    {
        public static async FTask Offline(Scene scene, long accountId, long gateRouteId)
        {
            var mapUnitManageComponent = scene.GetComponent<MapUnitManageComponent>();
            if (mapUnitManageComponent == null)
                return;
            var mapUnit = mapUnitManageComponent.Get(accountId);
            if (mapUnit == null)
                return;

            var roomMgr = scene.GetComponent<RoomManageComponent>();
            // A unit that is in no room has RoomId 0, which room exit also resets to, so it goes
            // straight to removal.
            if(mapUnit.RoomId > 0)
            {
                MapRoom room = roomMgr.Get(mapUnit.RoomId);
                if (room != null)
                { 
                    await room.Exit(accountId);
                    // Check runs after Exit, so it sees the room without this unit.
                    roomMgr.Check(mapUnit.RoomId);
                }
            }


            await mapUnitManageComponent.Offline(scene, accountId, gateRouteId);
        }
    }
}
