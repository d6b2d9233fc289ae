/*
 * Serves basic role summaries from an in-memory cache keyed by player id and falls back to the
 * world database for ids that are not cached. Every database hit goes through UpdateCache, which
 * creates or refreshes a PlayerBasicCache entry and pushes its expiration forward. The next
 * request for the same id is then served from memory.
 */
using Fantasy;
using Fantasy.Async;
using Fantasy.Entitas.Interface;
using Fantasy.Helper;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALRITIA.Game
{
    public static class PlayerBasicCacheManageComponentSystem
    {

        public static async FTask<List<RoleSimpleInfo>> GetPlayerBasicCacheInfos(this PlayerBasicCacheManageComponent manage, List<long> list)
        {
            var ret = new List<RoleSimpleInfo>();
            var notCacheIdList = new List<long>();
            foreach (long id in list)
            {
                var info = manage.GetPlayerBasicCacheInfos(id);
                // Cache hits are collected now, and misses are batched into a single database
                // query below.
                if (info != default)
                {
                    ret.Add(info);
                }
                else
                {
                    notCacheIdList.Add(id);
                }

            }
            // The result lists cached entries first, then database loads. Ids found in neither are
            // left out, so the result can be shorter than the input.
            if (notCacheIdList.Count > 0)
            {
                var dbDataList = await LoadPlayerBasicCacheByDB(manage, notCacheIdList);
                foreach (var cache in dbDataList)
                {
                    ret.Add(PlayerBasicCacheSystem.ToInfo(cache));
                }
            }

            return ret;
        }
        public static RoleSimpleInfo GetPlayerBasicCacheInfos(this PlayerBasicCacheManageComponent manage, long id)
        {
            if (manage.Players.TryGetValue(id, out var value))
            {
                return value.ToInfo();
            }

            return null;
        }
        public static async FTask<List<PlayerBasicCache>> LoadPlayerBasicCacheByDB(this PlayerBasicCacheManageComponent manage, List<long> ids)
        {
            var ret = new List<PlayerBasicCache>();
            // Page 1 with a page size equal to ids.Count returns all matches in one page. A
            // duplicated id in the list still matches its player only once.
            var players = await manage.Scene.World.Database.QueryByPage<Player>(d => ids.Contains(d.Id), 1, ids.Count);
            foreach (var player in players)
            {
                var cache = manage.UpdateCache(player);
                ret.Add(cache);
            }
            return ret;
        }

        public static PlayerBasicCache UpdateCache(this PlayerBasicCacheManageComponent manage, Player player)
        {
            // An existing entry is reused and overwritten, so repeated loads never add a second
            // cache entry for one id.
            if (!manage.Players.TryGetValue(player.Id, out var cache))
            {
                cache = PlayerBasicCacheFactory.Create(manage.Scene, player.Id);
                manage.Players.Add(player.Id, cache);
            }
            cache.NickName = player.NickName;
            cache.Country = player.Country;
            cache.Head = player.Head;
            cache.Level = player.Level;
            cache.Vip = player.Vip;
            // Each refresh sets the expiration 86,400,000 (24*60*60*1000) past TimeHelper.Now.
            cache.ExpirationTime = TimeHelper.Now + (24 * 60 * 60 * 1000);
            return cache;
        }
    }

}
