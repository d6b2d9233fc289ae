/*
 * Arms a one-shot timer that fires after the given number of milliseconds. When it fires, it
 * removes the login-cache entry stored under the key from the scene's authentication component and
 * disposes that entry.
 */
using Fantasy;
using RALRITIA.Authentication;

namespace RALRITIA.Authentication;


    public static class AccountCacheInfoTimeOutSystem
    {
        public static void TimeOut(this AccountCacheInfoTimeOut self, string key, int timeout)
        {
            self.Key = key;
            var scene = self.Scene;
            var runTimeId = self.RuntimeId;
            self.TimerId = self.Scene.TimerComponent.Net.OnceTimer(timeout, () =>
            {
                // The RuntimeId captured when the timer was armed must still match; if the entity
                // was disposed or reused in the meantime, the callback does nothing.
                if (runTimeId != self.RuntimeId)//挂一个Key是为了加一个保险
                {
                    return;
                }
                // Zeroed before removal so the destroy system, which runs during that dispose,
                // does not try to cancel the timer that is already firing.
                self.TimerId = 0;
                AuthenticationHelper.RemoveLoginAccounts(scene, self.Key, true);
            });
        }
    }
