/*
 * Creates a Map entity for a map id; MapManageComponentSystem.Get finds it only after Add.
 */
namespace RALRITIA.Map
{
    using Fantasy;
    using Fantasy.Async;
    using Fantasy.Entitas;
    using Fantasy.Entitas.Interface;
    using Fantasy.Event;
    public class MapFactory
    {
        public static Map Create(Scene scene, int mapId)
        {
            var map = Map.Create<Map>(scene, true, true);
            map.MapId = mapId;
            return map;
        }
    }
}
