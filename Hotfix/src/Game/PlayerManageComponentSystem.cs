/*
 * Tracks the online players of a game scene and drives their login and logout. Online uses the
 * cached player or loads one from the database, creating and seeding a new player when none is
 * stored. It then attaches the item container, wallet and FishContainer components, records the
 * gate session id and saves. Offline only schedules a delayed disconnect, and only when the
 * session id still matches. Remove takes a player out of Players and disposes it by default, and
 * the lookup maps are cleared on awake and on destroy.
 */
using Fantasy;
using Fantasy.Async;
using Fantasy.Entitas;
using Fantasy.Entitas.Interface;
using MELVIFEN;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RALRITIA.Game
{

    public sealed class PlayerManageComponentAwakeSystem : AwakeSystem<PlayerManageComponent>
    {
        protected override void Awake(PlayerManageComponent self)
        {
            // All four lookup maps are emptied together here and on destroy. PlayerDestroySystem
            // removes single entries from the same four maps.
            self.SceneRunTimeIdToPlayer.Clear();
            self.PlayerIdToSceneRunTimeId.Clear();
            self.PlayerAccountIdToSceneRunTimeId.Clear();
            self.SessionRuntimeIdSceneRunTimeId.Clear();
        }
    }

    public sealed class PlayerManageComponentDestroySystem : DestroySystem<PlayerManageComponent>
    {

        protected override void Destroy(PlayerManageComponent self)
        {
            // Players are disposed first, so each PlayerDestroySystem runs while the maps it edits
            // still exist. Every map is then cleared.
            foreach (var (_, v) in self.Players)
            {
                v.Dispose();
            }
            self.Players.Clear();
            self.SceneRunTimeIdToPlayer.Clear();
            self.PlayerIdToSceneRunTimeId.Clear();
            self.PlayerAccountIdToSceneRunTimeId.Clear();
            self.SessionRuntimeIdSceneRunTimeId.Clear();
            Fantasy.Log.Info("游戏场景角色管理组件销毁成功，都清空了");
        }
    }

    public static class PlayerManageComponentSystem
    {
        public static async FTask<Player> Online(this PlayerManageComponent self, long accountId, long gateRouteId)
        {
            Log.Debug($"检查账号是否在缓存中");
            //检查账号在内存中.
            if (!self.TryGet(accountId, out var account))
            {
                // For a player not in memory, the stored copy is loaded, or null comes back when
                // the account has never been saved.
                account = await PlayerHelper.LoadDataBase(self.Scene, accountId);
                bool needInit = false;
                //检查账号没有创建过.
                if (account == null)
                {
                    Log.Debug($"检查到账号没有在数据库中，需要创建一个新的账号并且保存到数据库中");
                    account = PlayerFactory.Create(self.Scene, accountId);
                    needInit = true;
                }
                else
                {
                    Log.Debug($"检查到账号在数据库中");
                }

                // The components must be attached before InitPlayer, which reads the item
                // container and wallet with GetComponent. Each one is loaded from the database or
                // created empty.
                await account.TryComponent<PlayerItemContainerComponent>();
                await account.TryComponent<PlayerWalletComponent>();
                await account.TryComponent<FishContainer>();
                if (needInit)
                {
                    await account.InitPlayer();
                }

                Log.Debug($"把当前账号添加到缓存中");
                // This is reached only when TryGet failed, so the id is not yet in Players.
                self.Add(account);
            }
            else
            {
                Log.Debug($"检测到当前账号已经在缓存中了");
                // The player returned before the delayed disconnect ran, so the pending timeout is
                // cancelled.
                account.CancelTimeout();

                /*
                    存在相同的账号直接上线可能会导致旧连接还没来的及关闭就把此账号踢下线。
                    比如说外网连接断开了但是服务器并没有没检测到断开。外网会进入断线重连流程。
                    因为账号还在上线，这个时候旧的连接就可能顶掉新连接的正常使用。.
                    这里的做法是告诉玩家请重新上线，等待旧的连接检测观察到断开事件。然后触发下线流程。最终玩家才能登陆成功。
                    这种情况极少数存在。
                */
                if (gateRouteId == account.SessionRunTimeId)
                {
                    // A null return refuses this login, and the caller must handle it. A different
                    // gate route id falls through and replaces the stored session.
                    return null;
                }
            }
            // The session id is stored so that Offline can tell whether a logout belongs to the
            // current connection.
            account.SessionRunTimeId = gateRouteId;
            account.SetTestData();
            // The save runs after both the session id and SetTestData have changed the player.
            await account.Save();

            return account;
        }

        public static async FTask Offline(this PlayerManageComponent self, long accountId, long sessionId)
        {
            if (self.TryGet(accountId, out var account))
            {
                //账号有可能会快速下线又快速上线.
                if (account.SessionRunTimeId == sessionId)
                {
                    // A logout from an older session is ignored once a newer login has replaced
                    // SessionRunTimeId. A match only schedules the delayed disconnect and does not
                    // remove the player now.
                    await PlayerHelper.Disconnect(self.Scene, account.Id);
                }
            }
        }

        public static void Add(this PlayerManageComponent self, Player account)
        {
            // Keyed by the player's entity id, which is the account id that Get, TryGet and Remove
            // use.
            self.Players.Add(account.Id, account);
        }

        public static Player Get(this PlayerManageComponent self, long accountId)
        {
            return self.Players.GetValueOrDefault(accountId);
        }
        public static bool TryGet(this PlayerManageComponent self, long accountId, out Player account)
        {
            return self.Players.TryGetValue(accountId, out account);
        }

        public static void Remove(this PlayerManageComponent self, long accountId, bool isDispose = true)
        {
            if (!self.Players.Remove(accountId, out var entity))
            {
                return;
            }

            // With isDispose false, the player leaves the map but stays alive, and the caller then
            // owns it.
            if (!isDispose)
            {
                return;
            }

            entity.Dispose();
        }

        public static async Task InitPlayer(this Player player)
        {
            // Fixed starting profile values for a newly created player.
            player.Level = 99;
            player.NickName = "王麻子";
            player.Country = "cn";
            player.Exp = 999;
            player.Head = "xxx.png";

            //初始化道具
            var list = InitConfig.GetList();
            // Config entries are grouped by basic type and summed per id, so duplicates merge. For
            // example, two entries for id 10001 with amounts 100 and 50 become one Currency entry
            // of 150.
            var addDic = new Dictionary<ItemBasicType, Dictionary<uint, int>>();
            foreach (var item in list)
            {
                var itemType = ItemHelper.GetType(item.Id);
                if (!addDic.TryGetValue(itemType, out var _dic))
                {
                    _dic = new Dictionary<uint, int>();
                    addDic.Add(itemType, _dic);
                }
                if (!_dic.ContainsKey(item.Id))
                {
                    _dic.Add(item.Id, item.Amount);
                }
                else
                    _dic[item.Id] += item.Amount;
            }
            //添加物品
            foreach (var (itemType, dictionary) in addDic)
            {
                // Item groups go to the container in one batch with a single save. Only the Item
                // and Currency groups are applied in this loop.
                if(itemType == ItemBasicType.Item)
                {
                    var itemContainer = player.GetComponent<PlayerItemContainerComponent>();
                    await itemContainer.Add(dictionary);
                }
                else if(itemType == ItemBasicType.Currency)
                {
                    var playerWallet = player.GetComponent<PlayerWalletComponent>();
                    foreach (var (k, v) in dictionary)
                    {
                        // Positive totals are added. Negative totals are passed unchanged to Sub,
                        // which expects a negative count, and a zero total is skipped.
                        if(v > 0)
                            await playerWallet.Add(k, v);
                        else if(v < 0)
                            await playerWallet.Sub(k, v);
                            
                    }
                }
            }
        }

        public static async FTask TryComponent<T>(this Player player) where T : Entity, new()
        {
            // The database is queried only when the component is not already attached, so repeat
            // calls do nothing.
            if (player.GetComponent<T>() == null)
            {
                // The component is looked up in the database by the player's id.
                var component = await player.Scene.World.Database.Query<T>(player.Id);
                if (component == null)
                {
                    // With no stored copy, a fresh component is added.
                    player.AddComponent<T>();
                }
                else
                {
                    player.AddComponent<T>(component);
                }
            }
        }
    }
}
