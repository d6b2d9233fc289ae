/*
 * Registry of Map entities keyed by MapId.
 */
namespace RALRITIA.Map
{
    using Fantasy;
    using Fantasy.Async;
    using Fantasy.Entitas;
    using Fantasy.Event;
    using System.Collections.Generic;
    public static class MapManageComponentSystem
    {
        public static void Add(this MapManageComponent self, Map map)
        {
            // Uses indexer assignment, so adding a second map with the same MapId replaces the
            // first one in Maps.
            self.Maps[map.MapId] = map;
        }

        public static bool Remove(this MapManageComponent self, int mapId)
        { 
            if (self.Maps.TryGetValue(mapId, out var map))
            {
                self.Maps.Remove(mapId);
                map.Dispose();
            }
            // Returns true whether or not the map existed; a present map is removed from Maps
            // before it is disposed.
            return true;
        }

        public static Map Get(this MapManageComponent self, int mapId)
        {
            return self.Maps.GetValueOrDefault(mapId);
        }
    }
}
