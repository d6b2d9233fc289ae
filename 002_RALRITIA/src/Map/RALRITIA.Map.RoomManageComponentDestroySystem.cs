namespace RALRITIA.Map
{
    using global::RALRITIA.Map;
    using Fantasy.Entitas.Interface;  
    public class RoomManageComponentDestroySystem : DestroySystem<global::RALRITIA.Map.RoomManageComponent>
    {
        protected override void Destroy(global::RALRITIA.Map.RoomManageComponent self)
        {
            foreach (var (_, map) in self.Rooms)
            {
                map.Dispose();
            }
            self.Rooms.Clear();
        }
    }
}
