/*
 * Resets a Player's fields on destroy and removes it from the scene manager's four lookup maps. It
 * also adds items to a player's container by type and seeds fishing rig bindings. SetTestData
 * binds each listed rod config id to the entity ids of the listed parts the player owns, using the
 * first Item found for each config id. It runs only while the container has no rig bindings.
 */
using Fantasy.Pool;
using Fantasy;
using Fantasy.Async;
using Fantasy.Entitas;
using Fantasy.Entitas.Interface;
using MELVIFEN;
using System.Collections.Generic;

namespace RALRITIA.Game
{
    #region 销毁

    public sealed class PlayerDestroySystem : DestroySystem<Player>
    {

        protected override void Destroy(Player self)
        {
            // Profile fields and the session id go back to empty or zero.
            self.NickName = string.Empty;
            self.Level = 0;
            self.Exp = 0;
            self.Country = string.Empty;
            self.Head = string.Empty;
            self.SessionRunTimeId = 0;
            Fantasy.Log.Info($"清理角色--{self.NickName}");

            var playerManage = self.Scene.GetComponent<PlayerManageComponent>();
            // Without the manager on the scene, all four removals are skipped.
            if (playerManage != null)
            {
                // 移除字典记录
                playerManage.SceneRunTimeIdToPlayer.Remove(self.RuntimeId);
                // All four keys (runtime, unit, account and session runtime id) are removed
                // together, so no map keeps pointing at this player.
                playerManage.PlayerIdToSceneRunTimeId.Remove(self.Id);
                playerManage.PlayerAccountIdToSceneRunTimeId.Remove(self.Id);
                playerManage.SessionRuntimeIdSceneRunTimeId.Remove(self.SessionRunTimeId);
            }
        }
    }

    #endregion

    public static class PlayerSystem
    {
        public static async FTask AddItems(this Player self, Dictionary<uint, int> items)
        {
            // Assumes the player has an item container attached.
            var itemContainer = self.GetComponent<PlayerItemContainerComponent>();

            // 记录当前成功添加到容器的道具类型
            var addType = new HashSet<ItemBasicType>();

            //添加物品
            foreach (var (key, value) in items)
            {
                // Only ItemBasicType.Item keys reach the container. Currency and FishingGear keys
                // fall through the switch untouched.
                ItemBasicType itemType = ItemHelper.GetType(key);
                switch (itemType)
                {
                    case ItemBasicType.Item:
                        // Each entry creates a new Item, and this Add overload saves the container
                        // by default.
                        itemContainer.Add(key, value);
                        addType.Add(ItemBasicType.Item);
                        break;
                }
            }
        }
        public static void SetTestData(this Player player)
        {
            // Maps each rod config id to the config ids of the parts to bind, and each rod has its
            // own list.
            var rigDic = new Dictionary<int, List<int>>()
            {
                {
                    30001,// 普通竿
                    new List<int>(5){50001, // 普通浮标
                                     60001, // 普通橡胶
                                     70002, // 普通子线
                                     90001, // 普通钩
                                     100001 } // 普通饵料
                },
                {
                    30002,// 普通竿
                    new List<int>(6){40001, // 普通卡扣
                                     50001, // 普通浮标
                                     60001, // 普通橡胶
                                     70002, // 普通子线
                                     1,
                                     100001 } // 普通饵料
                },
                {
                    30003,// 普通竿
                    new List<int>(3){40001, // 普通卡扣
                                     60001, // 普通橡胶
                                     80001, // 普通大钩
                                    }
                },
            };
            var itemContainer = player.GetComponent<PlayerItemContainerComponent>();

            // Skipped when the player has no container or already has at least one rig binding.
            if (itemContainer != null && itemContainer.FishingRig.Count < 1)
            {
                foreach (var (id, comps) in rigDic)
                {
                    // A rod is bound only if the player owns an Item with that config id, and the
                    // first such Item is used.
                    if (itemContainer.GetFirstItemByConfigId(id, out var item) && item != null)
                    {
                        List<long> items = new List<long>();
                        foreach (var configId in comps)
                        {
                            // Parts the player does not own are left out, so a rod's list can be
                            // shorter than its config list. For example, rod 30003 with none of
                            // its three parts owned gets an empty list.
                            if (itemContainer.GetFirstItemByConfigId(configId, out var compItem) && compItem != null)
                            {
                                items.Add(compItem.Id);
                            }
                        }
                        // Keyed by the rod Item's entity id and holding the parts' entity ids,
                        // which is the shape GetRigInfos reads.
                        itemContainer.FishingRig[item.Id] = items;
                    }
                }
                // Saves the new bindings to the database.
                itemContainer.Save();
            }
        }
    }
}
