/*
 * Arms a one-shot timer on an Account's AccountTimeOut child. When it fires, it evicts that
 * account from the registration cache by username and disposes it.
 */
using Fantasy;
using Fantasy.Entitas;
using RALRITIA.Authentication;

namespace RALRITIA.Authentication;


    public static class AccountTimeOutSystem
    {
        public static void TimeOut(this AccountTimeOut self, int timeout)
        {
            var scene = self.Scene;
            var account = (Account)self.Parent;
            var accountRunTimeId = account.RuntimeId;
            self.TimerId = scene.TimerComponent.Net.OnceTimer(timeout, () =>
            {
                // Eviction is skipped if the parent Account's RuntimeId has changed since the
                // timer was armed, meaning the entity was disposed or replaced.
                if (accountRunTimeId != account.RuntimeId)//安全措施。防止creator变化
                {
                    return;
                }
                self.TimerId = 0;
                AuthenticationHelper.RemoveCache(scene, account.Username, true);
            });
        }
    }
