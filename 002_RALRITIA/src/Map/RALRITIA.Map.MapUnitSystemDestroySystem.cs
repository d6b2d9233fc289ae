namespace RALRITIA.Map
{
    using global::RALRITIA.Map;
    using Fantasy.Entitas.Interface;
    public class MapUnitSystemDestroySystem : DestroySystem<global::RALRITIA.Map.MapUnit>
    {
        protected override void Destroy(global::RALRITIA.Map.MapUnit self)
        {
            self.MapId = 0;
            self.Position = Unity.Mathematics.float3.zero;
            self.Rotation = Unity.Mathematics.float3.zero;
            self.GateRouteId = 0;
        }
    }
}
