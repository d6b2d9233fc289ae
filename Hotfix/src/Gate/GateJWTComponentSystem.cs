/*
 * Sets up and uses RSA-based JWT checking for the Gate scene. On awake the component builds its
 * validation parameters from its stored public key. Initialize then replaces that key with the
 * configured Gate key and builds the parameters again. GateJWTHelper validates a client token with
 * those parameters, requires the SceneId claim to equal this Gate scene's config id, and returns
 * the aId claim as the account id.
 */
using System.IdentityModel.Tokens.Jwt;
using System.Security.Cryptography;
using Fantasy;
using Fantasy.Entitas.Interface;
using Microsoft.IdentityModel.Tokens;

namespace RALRITIA.Gate;

public sealed class GateJWTComponentAwakeSystem : AwakeSystem<GateJWTComponent>
{
    protected override void Awake(GateJWTComponent self)
    {
        // Builds the parameters from the component's current PublicKeyPem before Initialize swaps
        // in the configured key.
        GateJWTComponentSystem.Awake(self);
        // On failure, Awake logs and returns early. The component stays on the Gate scene.
        if (!self.Initialize(NB_Client_OutsideCfg.Default.GateJwtKey))
        {
            Fantasy.Log.Error($"会话的jwt组件初始化失败!");
            return;
        }
        Fantasy.Log.Info($"会话的jwt组件初始化成功");
    }
}

public static class GateJWTComponentSystem
{
    /// <summary>
    /// Puts the public key (PKCS#1, base64) in place of the default one and runs Awake; false when the key can't be used.
    /// </summary>
    public static bool Initialize(this GateJWTComponent self, string key)
    {
        if (string.IsNullOrEmpty(key))
        {
            return false;
        }

        try
        {
            // The key is stored before Awake runs. If Awake throws, PublicKeyPem keeps the new key
            // while the validation parameters stay as the previous Awake left them.
            self.PublicKeyPem = key;
            self.Awake();
            return true;
        }
        catch (Exception e)
        {
            Log.Error($"{e}");
            return false;
        }
    }

    public static void Awake(this GateJWTComponent self)
    {
        // 公钥
        var publicRsa = RSA.Create();
        // PublicKeyPem must hold base64 PKCS#1 key bytes without PEM header lines; bad base64 or a
        // non-PKCS#1 key throws here.
        publicRsa.ImportRSAPublicKey(Convert.FromBase64String(self.PublicKeyPem), out _);

        // 签名算法
        self.SigningCredentials = new SigningCredentials(new RsaSecurityKey(publicRsa), SecurityAlgorithms.RsaSha256);
        self.TokenValidationParameters = new TokenValidationParameters
        {
            // 是否验证过期时间
            ValidateLifetime = true,
            // 是否验证签发者
            ValidateIssuer = true,
            // 是否验证接收者
            ValidateAudience = true,
            // 是否验证签名SigningKey（秘钥）
            ValidateIssuerSigningKey = true,

            ValidIssuer = "QuaroTia",
            ValidAudience = "QuaroTia",

            IssuerSigningKey = new RsaSecurityKey(publicRsa),
        };
    }

    public static bool ValidateToken(this GateJWTComponent self, string token, out JwtPayload payload)
    {
        payload = default;
        try
        {
            var handler = new JwtSecurityTokenHandler();
            // 验证 token
            handler.ValidateToken(token, self.TokenValidationParameters, out var validatedToken);

            // 获取Payload
            payload = handler.ReadJwtToken(token).Payload;

            return true;
        }
        catch (SecurityTokenInvalidAudienceException)
        {
            Console.WriteLine("验证受众失败！");
            return false;
        }
        catch (SecurityTokenInvalidIssuerException)
        {
            Console.WriteLine("验证发行者失败！");
            return false;
        }
        catch (SecurityTokenExpiredException)
        {
            Console.WriteLine("Token已过期！");
            return false;
        }
        catch (Exception e)
        {
            Console.WriteLine(e);
            return false;
        }
    }
}

public static class GateJWTHelper
{
    public static bool ValidateToken(Scene scene, string token, out long accountId)
    {
        if (!ValidateToken(scene, token, out JwtPayload payload))
        {
            accountId = 0;
            return false;
        }

        // The payload indexer has no default, so a token lacking SceneId or aId throws here,
        // outside the try in ValidateToken.
        var sceneId = Convert.ToInt64(payload["SceneId"]);
        accountId = Convert.ToInt64(payload["aId"]);

        // A token issued for another Gate scene is refused, though accountId is still set to its
        // aId.
        return sceneId == scene.SceneConfigId;
    }

    private static bool ValidateToken(Scene scene, string token, out JwtPayload payload)
    {
        return GateJWTComponentSystem.ValidateToken(scene.GetComponent<GateJWTComponent>(), token, out payload);
    }
}
