using Fantasy;
using Fantasy.Entitas;
using Fantasy.Entitas.Interface;

namespace RALRITIA.Authentication;

    public sealed class AccountTimeOutDestroySystem : DestroySystem<AccountTimeOut>
    {
        protected override void Destroy(AccountTimeOut self)
        {
            if (self.TimerId != 0)
            {
                self.Scene.TimerComponent.Net.Remove(ref self.TimerId);
            }
        }
    }
