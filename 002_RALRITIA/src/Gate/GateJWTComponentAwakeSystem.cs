using Fantasy.Entitas.Interface;

namespace RALRITIA.Gate
{
    public sealed class GateJWTComponentAwakeSystem : AwakeSystem<GateJWTComponent>
    {
        protected override void Awake(GateJWTComponent self)
        {
            // On failure, Awake logs and returns early. The component stays on the Gate scene.
            if (!self.Initialize(NB_Client_OutsideCfg.Default.GateJwtKey))
            {
                Fantasy.Log.Error($"会话的jwt组件初始化失败!");
                return;
            }
            Fantasy.Log.Info($"会话的jwt组件初始化成功");
        }
    }
}
