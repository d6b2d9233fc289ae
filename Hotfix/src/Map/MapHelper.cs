namespace RALRITIA.Map
{
    using Fantasy.Entitas.Interface;  
    using Fantasy;
    using Fantasy.Async;

    public static  class MapHelper
    {
        public static async FTask Offline(Scene scene, long accountId, long gateRouteId)
        {
            var chatUnitManageComponent = scene.GetComponent<MapUnitManageComponent>();
            if (chatUnitManageComponent == null)
                return;
            var mapUnit = chatUnitManageComponent.Get(accountId);
            if (mapUnit == null)
                return;

            var roomMgr = scene.GetComponent<RoomManageComponent>();
            if(mapUnit.RoomId > 0)
            {
                MapRoom room = roomMgr.Get(mapUnit.RoomId);
                if (room != null)
                { 
                    await room.Exit(accountId);
                    roomMgr.Check(mapUnit.RoomId);
                }
            }


            await chatUnitManageComponent.Offline(scene, accountId, gateRouteId);
        }
    }
}
