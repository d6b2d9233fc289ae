/*
 * On awake, initializes the JWT component with the configured authentication key, logs an error if
 * that fails, and then still runs the component's own Awake logic.
 */
using Fantasy;
using Fantasy.Entitas;
using Fantasy.Entitas.Interface;

namespace RALRITIA.Authentication.Jwt
{
    public sealed class AuthenticationJwtComponentAwakeSystem : AwakeSystem<AuthenticationJwtComponent>
    {
        protected override void Awake(AuthenticationJwtComponent self)
        {
            if(!self.Initialize(NB_Client_OutsideCfg.Default.AuthenticationJwtKey))
            {
                Fantasy.Log.Error($"生成认证中心的认证内部秘钥失败!");
            }
            AuthenticationJwtComponentSystem.Awake(self);
        }
    }
}
