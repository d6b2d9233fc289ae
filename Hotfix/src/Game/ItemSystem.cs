/*
 * Converts Item entities into ItemInfo and AwardInfo messages, singly or in lists, and resets an
 * Item's fields when it is destroyed. ItemInfo carries the entity id along with the time and
 * abrasion fields. AwardInfo carries only config id and count, the same shape AwardItemSystem
 * builds from an AwardItem.
 */
using Fantasy.Pool;
using Fantasy;
using Fantasy.Entitas;
using Fantasy.Entitas.Interface;
using System.Collections.Generic;

namespace RALRITIA.Game
{
    #region 销毁

    public class ItemDestroySystem : DestroySystem<Item>
    {

        protected override void Destroy(Item self)
        {
            // Every stored field returns to its default or zero before the entity is released.
            self.ConfigId = default;
            self.Count = default;
            self.IsBind = default;
            self.ExpirationTime = 0;
            self.GetTime = 0;
            self.Abrasion = 0;
            Fantasy.Log.Info($"角色物品删除--{self.ConfigId}");
        }
    }

    #endregion

    public static class ItemSystem
    {
        /// <summary>
        /// 道具转换为Info消息对象
        /// </summary>
        /// <returns></returns>
        public static ItemInfo ToItemInfo(this Item self)
        {
            // Id is the entity id, the same value used as the key in the container's Items map and
            // in FishingRig bindings.
            var ret = new ItemInfo
            {
                Id = self.Id,
                ConfigId = self.ConfigId,
                Count = self.Count,
                ExpirationTime = self.ExpirationTime,
                GetTime = self.GetTime,
                Abrasion = self.Abrasion
            };
            return ret;
        }

        public static List<ItemInfo> ToItemInfo(this List<Item> items)
        {
            var ret = new List<ItemInfo>();
            foreach (var item in items)
            {
                ret.Add(item.ToItemInfo());
            }
            return ret;
        }
        /// <summary>
        /// 道具转换为奖励对象
        /// </summary>
        /// <returns></returns>
        public static AwardInfo ToAwardInfo(this Item item)
        {
            var ret = new AwardInfo
            {
                ConfigId = item.ConfigId,
                Count = item.Count
            };
            return ret;
        }

        /// <summary>
        /// The output keeps input order, and an empty list gives an empty list.
        /// </summary>
        public static List<AwardInfo> ToAwardInfo(this List<Item> items)
        {
            var ret = new List<AwardInfo>();
            foreach (var item in items)
            {
                ret.Add(item.ToAwardInfo());
            }
            return ret;
        }
    }
}
