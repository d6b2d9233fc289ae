/*
 * Creates a MapUnit whose entity id is the account id.
 */
namespace RALRITIA.Map
{
    public static  class MapUnitFactory
    {
        public static MapUnit Create(Fantasy.Scene scene, long aId)
        {
            return MapUnit.Create<MapUnit>(scene, aId, true, true);
        }
    }
}
