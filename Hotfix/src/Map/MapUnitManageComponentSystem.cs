/*
 * Keeps the scene's MapUnits keyed by account id and records the gate route through which each
 * unit's client is reached. Online gets or creates the unit and updates its route; Offline removes
 * it only for the current route.
 */
namespace RALRITIA.Map
{
    using Fantasy;
    using Fantasy.Async;
    using Fantasy.Entitas;
    using Fantasy.Entitas.Interface;
    using Fantasy.Event;
    using System.Collections.Generic;
    public static class MapUnitManageComponentSystem
    {
        public static async FTask<MapUnit> Online(this MapUnitManageComponent self, Scene scene, long accountId, long gateRouteId)
        {
            if (!self.TryGet(accountId, out var unit))
            {
                unit = MapUnitFactory.Create(scene, accountId);
                self.Add(unit);
            }
            if (unit != null)
            {
                // A reconnect through another gate route reuses the unit and overwrites its
                // GateRouteId.
                unit.GateRouteId = gateRouteId;
            }


            await FTask.CompletedTask;
            return unit;
        }

        public static async FTask Offline(this MapUnitManageComponent self, Scene scene, long accountId, long gateRouteId)
        {

            if (self.TryGet(accountId, out var unit))
            {
                if (unit != null)
                {
                    // A late offline from an older route is ignored. Example: after Online with
                    // route 100 and then with route 200, Offline with 100 keeps the unit, and only
                    // Offline with 200 removes it.
                    if (unit.GateRouteId == gateRouteId)
                    {
                        self.Remove(accountId);
                    }
                }
            }
            await FTask.CompletedTask;
        }

        public static void Add(this MapUnitManageComponent self, MapUnit unit)
        {
            // Dictionary.Add throws if the id is already present; Online checks TryGet first.
            self.Units.Add(unit.Id, unit);
        }

        public static MapUnit Get(this MapUnitManageComponent self, long accountId)
        {
            return self.Units.GetValueOrDefault(accountId);
        }

        public static bool TryGet(this MapUnitManageComponent self, long accountId, out MapUnit unit)
        {
            return self.Units.TryGetValue(accountId, out unit);
        }


        public static void Remove(this MapUnitManageComponent self, long accountId, bool isDispose = true)
        {
            if(!self.Units.Remove(accountId, out var mapUnit))
            {
                return;
            }
            // With isDispose false, the unit leaves Units but stays alive for the caller.
            if (isDispose == false)
            {
                return;
            }

            mapUnit.Dispose();
 
        }
    }
}
