/*
 * Resets a MapUnit on destroy by zeroing its map id, position, rotation and gate route id.
 */
using Fantasy.Entitas;
namespace RALRITIA.Map
{
    using Fantasy.Entitas.Interface;
    public class MapUnitDestroySystem : DestroySystem<MapUnit>
    {
        protected override void Destroy(MapUnit self)
        {
            // 这里要处理的事情是， 不管账号还是角色，不管来自社交网站，还是角色， 你会话连接就是地图单位类型
            // 如果现在是在地图场景的话， 账号角色视情况， 不是已经离线就是要离线， 不管是下线或者换场景
            // 都必须要想办法处理角色地图和房间

            Fantasy.Log.Info($"地图单位销毁--活动单位ID={self.Id}  会话id={self.GateRouteId}");
            // Fields are zeroed only after the log line, so it still reports the old ids.
            self.MapId = 0;
            self.Position = Unity.Mathematics.float3.zero;
            self.Rotation = Unity.Mathematics.float3.zero;
            self.GateRouteId = 0;
        }
    }
}
