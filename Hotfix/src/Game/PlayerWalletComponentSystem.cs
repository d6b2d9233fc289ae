/*
 * Keeps per-currency balances keyed by currency config id and saves the wallet to the world
 * database after each change. Add takes positive amounts. Sub takes negative ones and adds them to
 * the balance. Both check the sign of their argument and log an error instead of throwing, and Sub
 * also refuses to take a balance below zero.
 */
using Fantasy;
using Fantasy.Async;
using System;
using System.Collections.Generic;

namespace RALRITIA.Game
{
    public static class PlayerWalletComponentSystem
    {
        /// 保存
        public static async FTask Save(this PlayerWalletComponent self)
        {
            await self.Scene.World.Database.Save(self);
        }

        /// <summary>
        /// 检查是否有足够的货币
        /// </summary>
        /// <param name="self">组件实例</param>
        /// <param name="configId">货币配置ID</param> 
        /// <param name="count">检查数量，负为扣除，正为添加</param>
        public static bool Have(this PlayerWalletComponent self, uint configId, int count)
        {
            // The sign of count is ignored, so a balance of 100 covers both 30 and -30. A missing
            // currency returns false.
            if (self.Currency.TryGetValue(configId, out var have))
            {
                //消耗了多余
                if (have >= Math.Abs(count))
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// 添加货币
        /// </summary>
        /// <param name="self">组件实例</param>
        /// <param name="configId">货币配置ID</param>
        /// <param name="count">金额</param>
        public static async FTask Add(this PlayerWalletComponent self, uint configId, int count)
        {
            // Zero and negative amounts are logged and ignored, and nothing is saved.
            if (count < 1)
            {
                Log.Error($"Wallet Add Count Error ");
                return;
            }
            // TryAdd opens a new balance. If the currency already exists, the amount is added
            // instead: 50 held plus 20 gives 70.
            if (!self.Currency.TryAdd(configId, count))
            {
                self.Currency[configId] += count;
            }
            await self.Save();
        }

        /// <summary>
        /// 扣除货币
        /// </summary>
        /// <param name="self">组件实例</param>
        /// <param name="configId">货币配置ID</param>
        /// <param name="count">金额</param>
        public static async FTask Sub(this PlayerWalletComponent self, uint configId, int count)
        {
            // Count must be zero or negative. Zero passes the check and saves an unchanged
            // balance.
            if(count > 0)
            {
                Log.Error($"Wallet Sub Count Error ");
                return;
            }

            //用户是否拥有此货币
            if (self.Currency.TryGetValue(configId, out var own))
            {
                //用户是否拥有的货币大于需要减去的货币
                if(own >= Math.Abs(count))
                {
                    // Adding the negative count lowers the balance: own 100 with count -30 gives
                    // 70. The check above keeps the result at zero or more.
                    self.Currency[configId] += count;
                    await self.Save();
                }
                else
                {
                    Log.Error($"Wallet Sub Count Error Lower");
                }
            }
            else
            {
                Log.Error($"Wallet Sub Count Error Not");
            }
        }
    }
}
