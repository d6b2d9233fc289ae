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
            if (map == null)
            {
                return ErrorCode.MapIdError;
            }

            if (map.Units.TryAdd(self.Id, self))
            { 
            }

            self.MapId = mapId;
            await FTask.CompletedTask;
            return ErrorCode.Success; 
        }

        public static MapUnitInfo ToMapUnitInfo(this MapUnit self)
        {
            MapUnitInfo mapUnit = new MapUnitInfo()
            {
                Id = self.Id,
                Position = Vector3Info.Create(self.Scene),
                Rotation = Vector3Info.Create(self.Scene),
            };

            mapUnit.Position.x = self.Position.x;
            mapUnit.Position.y = self.Position.y;
            mapUnit.Position.z = self.Position.z;

            mapUnit.Rotation.x = self.Rotation.x;
            mapUnit.Rotation.y = self.Rotation.y;
            mapUnit.Rotation.z = self.Rotation.z;

            return mapUnit;
        }
    }
}
