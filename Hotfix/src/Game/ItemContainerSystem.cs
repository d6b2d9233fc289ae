/*
 * Manages a player's item container. It looks items up by entity id or by config id, adds new Item
 * entities, saves the component to the world database, and builds the ItemInfo and ItemBindInfo
 * lists used in replies. A batch add saves once after every entry is in, while a single add saves
 * at once by default. When the container is destroyed, every held Item is disposed before the map
 * is cleared.
 */
using Fantasy.Pool;
using Fantasy;
using Fantasy.Async;
using Fantasy.Entitas;
using Fantasy.Entitas.Interface;
using Fantasy.Helper;
using System.Collections.Generic;

namespace RALRITIA.Game
{
    #region 销毁
    public sealed class ItemContainerDestroySystem : DestroySystem<PlayerItemContainerComponent>
    {
        protected override void Destroy(PlayerItemContainerComponent self)
        {
            self.CellCountMax = default;
            // Each held Item is disposed, which runs ItemDestroySystem, before the map is emptied.
            foreach (var (_, item) in self.Items)
            {
                item.Dispose();
            }
            self.Items.Clear();
            Fantasy.Log.Info("物品容器清理-- 都有哪些？");
        }
    }

    #endregion

    public static class PlayerItemContainerComponentSystem
    {
        /// <summary>
        /// 保存
        /// </summary>
        public static async FTask Save(this PlayerItemContainerComponent self)
        {
            await self.Scene.World.Database.Save(self);
        }

        public static bool GetItemById(this PlayerItemContainerComponent self, long id, out Item item)
        {
           return self.Items.TryGetValue(id, out item);
        }

        public static bool GetFirstItemByConfigId(this PlayerItemContainerComponent self, int configId, out Item item)
        {
            // Scans in the map's enumeration order and returns the first match. Several Items can
            // share one config id, because each add creates a new entity.
            foreach (var (_, v) in self.Items)
            {
                if (v.ConfigId == configId)
                {
                    item = v;
                    return true;
                }
            }
            item = null;
            return false;
        }

        public static async FTask Add(this PlayerItemContainerComponent self, Dictionary<uint, int> items)
        {
            foreach (var (configId, count) in items)
            {
                // needSave is false here, so the batch writes the component once after the loop
                // instead of once per entry.
                await Add(self, configId, count, false);
            }
            await Save(self);
        }
        public static async FTask Add(this PlayerItemContainerComponent self, uint configId, int count, bool needSave = true)
        {
            // Each call creates a separate Item keyed by its own entity id. Existing Items with
            // the same config id are not merged or stacked.
            var _item = ItemFactory.Create(self.Scene, configId, count);
            self.Items.Add(_item.Id, _item);
            if (needSave)
                await Save(self);
        }

        public static List<ItemInfo> GetItemInfos(this PlayerItemContainerComponent self)
        {
            var ret = new List<ItemInfo>(self.Items.Count);
            foreach (var (_, v) in self.Items)
            {
                ret.Add(v.ToItemInfo());
            }
            return ret;
        }

        public static List<ItemBindInfo> GetRigInfos(this PlayerItemContainerComponent self)
        {
            // FishingRig maps a rod Item's entity id to the entity ids bound to it, and each pair
            // becomes one ItemBindInfo.
            var ret = new List<ItemBindInfo>(self.FishingRig.Count);
            foreach (var (k, v) in self.FishingRig)
            {
                var info = new ItemBindInfo();
                info.Item = k;
                info.BindItems.AddRange(v);
                ret.Add(info);
            }

            return ret;
        }
    }
}
