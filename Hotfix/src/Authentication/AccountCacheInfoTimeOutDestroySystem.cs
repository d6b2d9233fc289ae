/*
 * Cancels any pending timer when an AccountCacheInfoTimeOut entity is destroyed, then clears its
 * key.
 */
using Fantasy;
using Fantasy.Entitas;
using Fantasy.Entitas.Interface;

namespace RALRITIA.Authentication;

   public sealed class AccountCacheInfoTimeOutDestroySystem : DestroySystem<AccountCacheInfoTimeOut>
    {
        protected override void Destroy(AccountCacheInfoTimeOut self)
        {
            if (self.TimerId != 0)
            {
                // Cancelling here stops the expiry callback from running against a component that
                // has already been disposed.
                self.Scene.TimerComponent.Net.Remove(ref self.TimerId);
            }
            self.Key = null;
        }
    }
