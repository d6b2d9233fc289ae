/*
 * An entity that holds the route Id of a sub-scene switch the gate is requesting. Dispose zeroes
 * that Id before disposing the entity.
 */
using Fantasy.Entitas;

namespace Fantasy
{
    /// <summary>
    /// 网关场景转换切换子场景路由Id组件
    /// </summary>
    public sealed class GateSubSceneFlagComponent : Entity
    {
        /// <summary>
        /// 切换场景路由Id（正在请求切换场景的路由id）
        /// </summary>
        public long SubSceneRouteId;
        
        public override void Dispose()
        {
            SubSceneRouteId = 0;
            base.Dispose();
        }
    }
}
