namespace RALRITIA.Map
{
    using global::RALRITIA.Map;
    using Fantasy.Entitas.Interface;
    public class MapDestroySystem : DestroySystem<global::RALRITIA.Map.Map>
    {
        protected override void Destroy(global::RALRITIA.Map.Map self)
        {
            self.MapId = 0;
            self.Units.Clear();
        }
    }
}
