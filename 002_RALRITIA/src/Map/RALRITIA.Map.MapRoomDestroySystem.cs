namespace RALRITIA.Map
{
    using global::RALRITIA.Map;
    using MongoDB.Driver;
    using Fantasy.Entitas.Interface;
    public class MapRoomDestroySystem : DestroySystem<global::RALRITIA.Map.MapRoom>
    {
        protected override void Destroy(global::RALRITIA.Map.MapRoom self)
        {
            self.Map = 0;
            self.Password = string.Empty;
            self.CreateTime = 0;
            self.Owner = 0;
            self.Units.Clear();
        }
    }
}
