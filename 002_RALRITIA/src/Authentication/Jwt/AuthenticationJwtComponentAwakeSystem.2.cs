using Fantasy;
using Fantasy.Entitas;
using Fantasy.Entitas.Interface;

namespace RALRITIA.Authentication.Jwt;

    public sealed class AuthenticationJwtComponentAwakeSystem : AwakeSystem<AuthenticationJwtComponent>
    {
        protected override void Awake(AuthenticationJwtComponent self)
        {
            AuthenticationJwtComponentSystem.Awake(self);
        }
    }
