/*
 * Builds RSA signing material from base64 PKCS#1 keys held on the component and issues RS256
 * tokens with a fixed issuer and audience. Awake must run, directly or through Initialize, before
 * GetToken, because it fills SigningCredentials. It also fills TokenValidationParameters, which
 * require issuer, audience, lifetime and signing key to all check out.
 */
using System;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Cryptography;
using Fantasy;
using RALRITIA.Authentication.Jwt;
using Microsoft.IdentityModel.Tokens;

namespace RALRITIA.Authentication.Jwt;


    public static class AuthenticationJwtComponentSystem
    {
        /// <summary>
        /// Puts the private key (PKCS#1, base64) in place of the default one and runs Awake; false when the key can't be used.
        /// </summary>
        public static bool Initialize(this AuthenticationJwtComponent self, string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return false;
            }

            // Awake can throw on malformed base64 or key bytes; any exception is logged and
            // reported as false.
            try
            {
                self.PrivateKeyPem = key;
                self.Awake();
                return true;
            }
            catch (Exception e)
            {
                Log.Error($"{e}");
                return false;
            }
        }

        public static void Awake(this AuthenticationJwtComponent self)
        {
            var rsa = RSA.Create();
            var publicKeyBytes = Convert.FromBase64String(self.PublicKeyPem);
            rsa.ImportRSAPublicKey(publicKeyBytes, out _);

            var privateKeyBytes = Convert.FromBase64String(self.PrivateKeyPem);
            // The private-key import replaces the public key imported just before it. The private
            // key carries its public half, so this one RSA object both signs and verifies.
            rsa.ImportRSAPrivateKey(privateKeyBytes, out _);
            self.SigningCredentials = new SigningCredentials(new RsaSecurityKey(rsa), SecurityAlgorithms.RsaSha256);
            self.TokenValidationParameters = new TokenValidationParameters
            {
                ValidateLifetime = true, // 验证令牌生命周期
                ValidateIssuer = true, //是否验证发行人
                ValidateAudience = true, // 是否验证受众群体
                ValidateIssuerSigningKey = true, // 是否验证签名密钥
                ValidIssuer = "QuaroTia", // 设置可接受的发行者
                ValidAudience = "QuaroTia", // 设置可接受的受众
                IssuerSigningKey = new RsaSecurityKey(rsa) // 设置签名密钥
            };
        }

        public static string GetToken(this AuthenticationJwtComponent self, long aId,string address,uint sceneId,int region)
        {
            //8.标记当前账户使用那个IP那个端口登入哪个Gate服Scene容器处理登录的游戏条目
            var payload = new JwtPayload
            {
                {"aId",aId},
                {"Address",address},
                {"SceneId",sceneId},
                {"Region",region},
            };
            // The token expires 3000 ms after issue, measured in UTC; no not-before time is set.
            var accessTokenModel = new JwtSecurityToken("QuaroTia", "QuaroTia", payload.Claims, null, DateTime.UtcNow.AddMilliseconds(3000),self.SigningCredentials);
            return new JwtSecurityTokenHandler().WriteToken(accessTokenModel);
        }
    }
