namespace RALRITIA.Map
{
    using global::RALRITIA.Map;  
    public static  class MapUnitFactory
    {
        public static MapUnit Create(Fantasy.Scene scene, long aId)
        {
            var unit = MapUnit.Create<MapUnit>(scene, aId, true, true);
            return unit;
        }
    }
}
