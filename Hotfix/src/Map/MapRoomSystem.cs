/*
 * Tracks which MapUnits are in a MapRoom, tells the members when someone joins, and takes a
 * snapshot of the members for a reply.
 */
namespace RALRITIA.Map
{
    using Fantasy;
    using Fantasy.Async;
    using Fantasy.Entitas;
    using Fantasy.Entitas.Interface;
    using Fantasy.Event;
    using System.Collections.Generic;
    public static class MapRoomSystem
    {
        public static async FTask<uint> Enter(this MapRoom self, MapUnit unit)
        {
            // TryAdd keeps an existing entry, so a repeated Enter leaves Units unchanged but still
            // sends the join notice and returns Success.
            self.Units.TryAdd(unit.Id, unit);
           
            Map2C_RoleEnterRoomNotify notifyMessage = new Map2C_RoleEnterRoomNotify()
            {
                Info = unit.ToMapUnitInfo(),
            };
            // 通知房间里的玩家，有角色加入了
            foreach (var(id, roomUnit) in self.Units)
            {
                // The loop runs after the add, so the newcomer also receives its own join notice.
                self.Scene.NetworkMessagingComponent.SendInnerRoute<Map2C_RoleEnterRoomNotify>(roomUnit.GateRouteId, notifyMessage);
            }

            await FTask.CompletedTask;
            return ErrorCode.Success;
        }

        public static async FTask Exit(this MapRoom self, long id)
        {
            // Leaving sends no notice to the remaining members.
            self.Units.Remove(id);
            await FTask.CompletedTask;
        }


        public static List<MapUnitInfo> ToMapUnitInfo(this MapRoom self)
        {
            List<MapUnitInfo> infos = new List<MapUnitInfo>();
            foreach(var(_,unit) in self.Units)
            {
                infos.Add(unit.ToMapUnitInfo());
            }

            return infos;
        }
    }
}
