/*
 * Converts AwardItem entities into AwardInfo messages, one at a time or as a list. When the
 * framework destroys an AwardItem, its config id and count are reset.
 */
using Fantasy.Pool;
using Fantasy;
using Fantasy.Entitas;
using Fantasy.Entitas.Interface;
using System.Collections.Generic;

namespace RALRITIA.Game
{
    #region 销毁

    public class AwardItemDestroySystem : DestroySystem<AwardItem>
    {

        protected override void Destroy(AwardItem self)
        {
            // Both fields go back to their defaults before the entity is released, so a reused
            // entity starts with no config id or count.
            self.ConfigId = default;
            self.Count = default;
            Fantasy.Log.Info($"奖励物品清理---{self.ConfigId}");
        }
    }

    #endregion

    public static class AwardItemSystem
    {
        /// <summary>
        /// 道具转换为奖励对象
        /// </summary>
        /// <returns></returns>
        public static AwardInfo ToAwardInfo(this AwardItem item)
        {
            var ret = new AwardInfo
            {
                ConfigId = item.ConfigId,
                Count = item.Count
            };
            return ret;
        }

        public static List<AwardInfo> ToAwardInfo(this List<AwardItem> items)
        {
            var ret = new List<AwardInfo>();
            // Produces one AwardInfo per item, in list order, so an empty list yields an empty
            // result.
            foreach (var item in items)
            {
                ret.Add(item.ToAwardInfo());
            }
            return ret;
        }
    }
}
