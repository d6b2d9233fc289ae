using Fantasy.Async;
using Fantasy.Entitas;
using Fantasy.Entitas.Interface;
using Fantasy.Helper;
using Fantasy.Pool;
using System.Security.Cryptography;

namespace RALRITIA.Gate
{
    public sealed class GateUnitSessionComponentSystem : DestroySystem<GateUnitSessionComponent>
    {
        /// <summary>
        /// Logs only. Child entities such as the gate unit go away with this parent.
        /// </summary>
        protected override void Destroy(GateUnitSessionComponent self)
        {
            Fantasy.Log.Info($"网关会话超时销毁");

            // 网关单位是角色登录后才创建的，会话连接销毁，网关单位必定关闭， 因为这个是父节点和子节点的关系
        }
    }
}
