/*
 * Implements login, registration and account removal for an authentication scene. Each username is
 * routed by its MurmurHash3 value modulo the number of authentication scenes, and only the scene
 * whose Position matches accepts it. UpdatePosition must therefore run first to set Position and
 * AuthenticationCount. Login and Register each take a coroutine lock keyed by the username's hash
 * code, then check an in-memory cache (LoginAccounts or Accounts) before the world database. Cache
 * entries expire through timer components that call back through AuthenticationHelper into
 * RemoveLoginAccounts and RemoveCache. Passwords are stored only as salted PBKDF2 hashes.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Security.Cryptography;
using Fantasy;
using Fantasy.Entitas;
using Fantasy.Entitas.Interface;
using Fantasy.Async;
using Fantasy.Database;
using Fantasy.Helper;
using Fantasy.Network;
using Fantasy.Network.Interface;
using Fantasy.Platform.Net;
using RALRITIA.Authentication;
using RALRITIA.Authentication.Jwt;

namespace RALRITIA.Authentication;


    internal static class AuthenticationComponentSystem
    {
        public static void UpdatePosition(this AuthenticationComponent self)//更新账号的数量
        {
            var authenticationSceneConfigs =
                SceneConfigData.Instance.GetSceneBySceneType(SceneType.Authentication);
            var authenticationSceneConfig = SceneConfigData.Instance.Get(self.Scene.SceneConfigId);
            // Position is this scene's index among all Authentication scene configs. For example,
            // with three configs where this one is second, Position is 1 and AuthenticationCount
            // is 3.
            self.Position = authenticationSceneConfigs.IndexOf(authenticationSceneConfig);
            self.AuthenticationCount = authenticationSceneConfigs.Count;
            Log.Info($"鉴权服务器启动成功！Position:{self.Position} AuthenticationCount:{self.AuthenticationCount}");
        }

        /// <summary>
        /// Returns (error code, account id, region). An id of -1 together with ERR_LoginInfoIsNull
        /// means the username has no account; the login handler uses that case to trigger
        /// registration.
        /// </summary>
        internal static async FTask<(uint, long, int)> Login(this AuthenticationComponent self, string userName, string password)
        {
            if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password))
            {
                return (ErrorCode.ERR_LoginInfoNull,0,0);
            }
            // For example, a hash of 7 with AuthenticationCount 3 gives position 1; every other
            // scene rejects the name with ERR_LoginRouteIdError.
            long position = HashCodeHelper.MurmurHash3(userName)  % self.AuthenticationCount;
            if (self.Position != position)
            {
                return (ErrorCode.ERR_LoginRouteIdError,0,0);
            }
            var scene = self.Scene;
            var worldDatabase = scene.World.Database;
            var usernameHashCode = userName.GetHashCode();
            // Serializes concurrent logins for the same username hash within this scene; different
            // usernames whose hash codes collide also wait on each other.
            using (await scene.CoroutineLockComponent.Wait((long)LockType.AuthenticationLoginLock, usernameHashCode))
            {
                //1.判断当前登录账号是否已经登录在缓存。如果已经登录时直接返回AccountId
                var loginAccountsKey = userName + password;
                // The cache key is the username concatenated with the password, so a hit needs the
                // same credentials; different credentials miss and go to the database.
                if (self.LoginAccounts.TryGetValue(loginAccountsKey, out var accountCacheInfo))
                {
                    var cacheAccount = accountCacheInfo.GetComponent<Account>();
                    // An entry without an Account comes from a failed password check cached below.
                    // Repeating the same wrong credentials before that entry expires returns this
                    // error instead of checking again.
                    if (cacheAccount == null)
                    {
                        return (ErrorCode.ERR_GameRoomNotFound, 0,0);
                    }
                    else
                    {
                        return (ErrorCode.Success, cacheAccount.Id, cacheAccount.Region);//账户已经登录到服务需要退出，并且再次登录
                    }
                }

                uint errorCode = ErrorCode.Success;
                    // Created before the database lookup. It is disposed on the missing-account
                    // path; otherwise it is kept in LoginAccounts whether or not the password
                    // matched.
                    accountCacheInfo = Entity.Create<AccountCacheInfo>(scene,true, true);

                    //2.从数据库查询账户信息
                    var account = await worldDatabase.First<Account>(d => d.Username == userName);
                    if (account == null)
                    {
                        accountCacheInfo.Dispose();
                        return (ErrorCode.ERR_LoginInfoIsNull,-1,0);
                    }

                    // A mismatch still falls through to the caching step, so the failed attempt is
                    // remembered for the timeout window.
                    if (!VerifyPassword(account.Password, password))
                    {
                        errorCode = ErrorCode.ERR_LoginInfoIsNull;
                    }
                    else
                    {
                        //3.登录成功记录登录时间，然后缓存到表里面并且登录时间
                        account.LoginTime = TimeHelper.Now;
                        await worldDatabase.Save(account);
                        account.Deserialize(scene);//设置账户的使用
                       // Attaching the loaded Account is what lets a later cache hit return its id
                       // and region.
                       accountCacheInfo.AddComponent(account);
                    }
                //4.管理AccountCacheInfoTimeOut  5秒之内登录如果失败要解决，让你再缓存让你重新登录
                var accountCacheInfoTimeOut = accountCacheInfo.AddComponent<AccountCacheInfoTimeOut>(true);
                // After 5000 ms the timer removes this entry from LoginAccounts and disposes it.
                accountCacheInfoTimeOut.TimeOut(loginAccountsKey, 5000);
                    // Add throws on a duplicate key, but the key contains the username, so the
                    // TryGetValue check under this same username lock rules out an existing entry.
                    self.LoginAccounts.Add(loginAccountsKey, accountCacheInfo);
                if (errorCode != ErrorCode.Success)
                {
                    return (errorCode, 0,0);
                }
                    return (ErrorCode.Success, account.Id, account.Region);
            }
        }

        /// <summary>
        /// Returns only an error code. The new account is also held in Accounts for 4 seconds,
        /// which lets duplicate registrations be rejected without a database query.
        /// </summary>
        internal static async FTask<uint> Register(this AuthenticationComponent self, string username, string password, int region, string source)
        {
            if (string.IsNullOrEmpty(username))
            {
                return ErrorCode.ERR_RegisterInfoNull;
            }
            //转成hashcode  在hashcode上判断当前是否实在当前服务
            long position = HashCodeHelper.MurmurHash3(username) % self.AuthenticationCount;
            if (self.Position != position)
            {
                return ErrorCode.ERR_RegisterRouteIdError;
            }
            var usernameHashCode = username.GetHashCode();
            var scene = self.Scene;
            using (await scene.CoroutineLockComponent.Wait((long)LockType.AuthenticationRegisterLock, usernameHashCode))
            {
                // The in-memory cache is checked first, then the database; either match rejects
                // the name.
                if (self.Accounts.TryGetValue(username, out _))
                {
                    return ErrorCode.ERR_AccountAlreadyRegistered;
                }
                var worldDatabase = scene.World.Database;
                var isExist = await worldDatabase.Exist<Account>(d => d.Username == username);
                if (isExist)
                {
                    return ErrorCode.ERR_AccountAlreadyRegistered;
                }

                //1.首先用帐号对应的哈希来对Account服的长度取模或者使用一致性哈希，判断账户是否在当前Account服上面。
                //假设某账户的上节点为一级节点，其哈希值通过取模跳转到了二级节点
                //先存入二级节点的缓存中，再存入数据库。
                var account = Entity.Create<Account>(scene,true, true);
                
                account.Username = username;
                // Stores the salted hash produced below, never the raw password.
                account.Password = HashPassword(password);
                account.Region = region;
                account.CreateTime = TimeHelper.Now;
                // Saved before being added to Accounts, so if Save throws, the cache is not
                // updated.
                await worldDatabase.Save(account);
                var accountId = account.Id;
                self.Accounts.Add(username, account);
                var accountTimeOut = account.AddComponent<AccountTimeOut>(true);
                // After 4000 ms the AccountTimeOut callback evicts this username from Accounts and
                // disposes the Account.
                accountTimeOut.TimeOut(4000);
                Log.Info($"Register source:{source} username:{username} accountId:{accountId}");
                return ErrorCode.Success;
            }
        }

        // 密码只保存加盐哈希：盐:PBKDF2-SHA256(密码)
        private static string HashPassword(string password)
        {
            // A fresh 16-byte salt per call makes equal passwords hash differently. The stored
            // form is base64(salt):base64(32-byte hash), using 100000 SHA-256 iterations.
            var salt = RandomNumberGenerator.GetBytes(16);
            var hash = Rfc2898DeriveBytes.Pbkdf2(password, salt, 100000, HashAlgorithmName.SHA256, 32);
            return $"{Convert.ToBase64String(salt)}:{Convert.ToBase64String(hash)}";
        }

        private static bool VerifyPassword(string stored, string password)
        {
            // Expects the salt:hash form written by HashPassword. The candidate password is
            // rehashed with the stored salt and the same parameters, so the bytes match only for
            // the right password.
            var parts = stored.Split(':');
            var hash = Rfc2898DeriveBytes.Pbkdf2(password, Convert.FromBase64String(parts[0]), 100000, HashAlgorithmName.SHA256, 32);
            // FixedTimeEquals takes the same time no matter where the first differing byte is.
            return CryptographicOperations.FixedTimeEquals(hash, Convert.FromBase64String(parts[1]));
        }

        internal static void RemoveLoginAccounts(this AuthenticationComponent self, string key, bool isDispose)
        {
            // A key that is already gone is ignored, so a second removal for the same key does
            // nothing.
            if (!self.LoginAccounts.Remove(key, out var accountCacheInfo))
            {
                return;
            }
            if (isDispose)
            {
                accountCacheInfo.Dispose();
            }
        }

        internal static void RemoveCache(this AuthenticationComponent self, string username, bool isDispose)
        {
            // After each successful removal, logs how many cached accounts remain.
            if (!self.Accounts.Remove(username, out var account))
            {
                return;
            }
            Log.Debug($"Remove cache username:{username} Count:{self.Accounts.Count}");
            if (isDispose)
            {
                account.Dispose();
            }
        }

        internal static async FTask<uint> Remove(this AuthenticationComponent self, long accountId, string source)
        {
            var scene = self.Scene;
            // Locks on the account id under the registration lock type. Neither in-memory cache is
            // touched here, so a cached entry for this account lives until its timer expires.
            using (await scene.CoroutineLockComponent.Wait((long)LockType.AuthenticationRegisterLock, accountId))
            {
                var worldDatabase = scene.World.Database;
                await worldDatabase.Remove<Account>(accountId);
                Log.Info($"Remove source:{source} accountId:{accountId}");
                return ErrorCode.Success;
            }
        }
    }
