/*
 * Lets callers holding only a Scene issue a login token through that scene's
 * AuthenticationJwtComponent, which must already be attached and awake.
 */
using Fantasy;
using Fantasy.Entitas;
using RALRITIA.Authentication.Jwt;

namespace RALRITIA.Authentication.Jwt;

    public static class AuthenticationJwtHelper
    {
        public static string GetToken(Scene scene, long aId, string address, uint sceneId, int region)
        {
            return scene.GetComponent<AuthenticationJwtComponent>().GetToken(aId, address, sceneId, region);
        }
    }
