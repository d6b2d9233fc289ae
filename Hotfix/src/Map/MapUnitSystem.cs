/*
 * Adds a MapUnit to a map's unit set and builds the MapUnitInfo used in map and room replies and
 * notices.
 */
namespace RALRITIA.Map
{
    using Fantasy;
    using Fantasy.Async;
    using Fantasy.Entitas;
    using Fantasy.Entitas.Interface;
    using Fantasy.Event;
    using System.Collections.Generic;

    public static  class MapUnitSystem
    {
        public static async FTask<uint> EnterMap(this MapUnit self,int mapId)
        {
            MapManageComponent mapManageComponent = self.Scene.GetComponent<MapManageComponent>();
            Map map = mapManageComponent.Get(mapId);
            // An unknown map id gives MapIdError and leaves the unit's MapId as it was.
            if (map == null)
            {
                return ErrorCode.MapIdError;
            }

            // Already being in the map is not an error; TryAdd just keeps the existing entry.
            if (map.Units.TryAdd(self.Id, self))
            { 
            }

            self.MapId = mapId;
            await FTask.CompletedTask;
            return ErrorCode.Success; 
        }

        public static MapUnitInfo ToMapUnitInfo(this MapUnit self)
        {
            MapUnitInfo info = new MapUnitInfo()
            {
                Id = self.Id,
                Position = Vector3Info.Create(self.Scene),
                Rotation = Vector3Info.Create(self.Scene),
            };

            // Fresh Vector3Info objects are filled component by component, so the info does not
            // share the unit's Position or Rotation.
            info.Position.x = self.Position.x;
            info.Position.y = self.Position.y;
            info.Position.z = self.Position.z;

            info.Rotation.x = self.Rotation.x;
            info.Rotation.y = self.Rotation.y;
            info.Rotation.z = self.Rotation.z;

            return info;
        }
    }
}
