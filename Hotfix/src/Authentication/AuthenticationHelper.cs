/*
 * Provides static entry points that look up the scene's AuthenticationComponent and forward to its
 * extension methods, so handlers and timer callbacks need only a Scene. Each call expects that
 * component to be attached to the scene.
 */
using Fantasy;
using Fantasy.Async;
using Fantasy.Entitas;
using RALRITIA.Authentication;

namespace RALRITIA.Authentication;


    public static class AuthenticationHelper
    {
        public static async FTask<(uint,long,int)> Login(Scene scene, string userName, string password)
        {
            // Passes the (error code, account id, region) tuple through unchanged.
            return await scene.GetComponent<AuthenticationComponent>().Login(userName, password);
        }

        public static async FTask<uint> Register(Scene scene, string username, string password, int region, string source)
        {
            return await scene.GetComponent<AuthenticationComponent>().Register(username, password, region, source);
        }

        public static async FTask<uint> Remove(Scene scene, long accountId, string source)
        {
            return await scene.GetComponent<AuthenticationComponent>().Remove(accountId, source);
        }

        public static void RemoveCache(Scene scene, string username, bool isDispose)
        {
            scene.GetComponent<AuthenticationComponent>().RemoveCache(username, isDispose);
        }

        /// <summary>
        /// Internal, like its target; the login-cache timeout uses it to drop entries by their
        /// username-plus-password key.
        /// </summary>
        internal static void RemoveLoginAccounts(Scene scene, string key, bool isDispose)
        {
            scene.GetComponent<AuthenticationComponent>().RemoveLoginAccounts(key, isDispose);
        }
    }
