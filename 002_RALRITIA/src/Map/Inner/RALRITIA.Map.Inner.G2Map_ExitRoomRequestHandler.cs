namespace RALRITIA.Map.Inner
{
    using global::RALRITIA.Map;
    using Fantasy;
    using Fantasy.Async;
    using Fantasy.Network.Interface;
    public class G2Map_ExitRoomRequestHandler : RouteRPC<Fantasy.Scene, Fantasy.G2Map_ExitRoomRequest, Fantasy.Map2G_ExiRoomResponse>
    {
        protected override async FTask Run(Fantasy.Scene entity, Fantasy.G2Map_ExitRoomRequest request, Fantasy.Map2G_ExiRoomResponse response, System.Action reply)
        {
        }
    }
}
