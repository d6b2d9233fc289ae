/*
 * Saves and loads Player entities and handles their disconnect. Loading looks a player up by
 * account id and returns null when none is stored. The instance Disconnect saves the player, its
 * item container and its wallet, then removes the player from the scene's PlayerManageComponent.
 * The scene overload schedules that same Disconnect after a delay. The remaining methods build
 * RoleSimpleInfo, RoleInfo and RoleBaseInfo messages from a player's fields.
 */
using Fantasy;
using Fantasy.Async;
using Fantasy.Entitas;
using System.Linq;

namespace RALRITIA.Game
{
    public static class PlayerHelper
    {
        public static async FTask Save(this Player self)
        {
            await self.Scene.World.Database.Save(self);
        }
        /// 从数据库中加载账号数据，没有则为null
        /// <param name="scene">那个场景（游戏服）</param>
        /// <param name="accountId">账号id</param>
        /// <returns>账号对象</returns>
        public static async FTask<Player> LoadDataBase(Scene scene, long accountId)
        {
            // The player's entity id is its account id, so the lookup is by Id.
            var account = await scene.World.Database.First<Player>(d => d.Id == accountId);
            // 账号没有，数据会null
            if (account == null)
            {
                return null;
            }
            // The scene is passed to Deserialize before the loaded player is returned.
            account.Deserialize(scene);
            return account;
        }

        public static async FTask Disconnect(this Player self)
        {
            // All saves finish before removal, because Remove disposes the player by default and
            // PlayerDestroySystem then resets its fields.
            await self.Save();

            var itemContainer = self.GetComponent<PlayerItemContainerComponent>();
            if (itemContainer != null)
            {
                await itemContainer.Save();
            }
            var wallet = self.GetComponent<PlayerWalletComponent>();
            if (wallet != null)
            {
                await wallet.Save();
            }

            // Assumes the scene has a PlayerManageComponent. Remove returns quietly if the id is
            // already gone.
            self.Scene.GetComponent<PlayerManageComponent>().Remove(self.Id);
        }

        // 超时下线
        public static async FTask Disconnect(Scene scene, long accountId, int timeOut = 180*1000)
        {
            var account = scene.GetComponent<PlayerManageComponent>().Get(accountId);
            if (account != null)
            {
                // Does nothing for an account that is not online. Otherwise the instance
                // Disconnect is scheduled after timeOut, which defaults to 180000. Online calls
                // CancelTimeout if the player comes back before then.
                account.SetTimeout(timeOut, account.Disconnect);
            }
        }

        /// <summary>
        /// 获取玩家简单信息
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        public static RoleSimpleInfo GetRoleSimpleInfo(this Player self)
        {
            return new RoleSimpleInfo()
            {
                RoleId = self.Id,
                NickName = self.NickName,
                Head = self.Head,
                Country = self.Country,
                Level = self.Level,
                Vip = self.Vip,
            };
        }
        /// <summary>
        /// 获取玩家信息
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        public static RoleInfo GetRoleInfo(this Player self)
        {
            var ret = new RoleInfo();
            ret.BaseInfo = self.GetRoleBaseInfo();
            ret.RoleId = self.Id;
            return ret;
        }

        public static RoleBaseInfo GetRoleBaseInfo(this Player self)
        {
            var ret = new RoleBaseInfo
            {
                NickName = self.NickName,
                Head = self.Head,
                Country = self.Country,
                Level = self.Level,
                Exp = self.Exp
            };
            // VipInfo stays unset when Vip is zero or below.
            if (self.Vip > 0)
            {
                ret.VipInfo = new VipInfo();
                ret.VipInfo.Level = self.Vip;
                ret.VipInfo.OpenTime = self.VipGetTime;
                ret.VipInfo.ExpirationTime = self.VipExpirationTime;
            }
            return ret;
        }

    }
}
