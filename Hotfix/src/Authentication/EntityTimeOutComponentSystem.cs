/*
 * Gives an entity two guards through an EntityTimeOutComponent child: a minimum interval between
 * accepted calls, and a one-shot timeout that disposes the parent. SetInterval must run before
 * CheckInterval. Calling TimeOut again pushes the deadline back, because it cancels any pending
 * timer first.
 */
using System;
using Fantasy;
using Fantasy.Async;
using Fantasy.Entitas;
using Fantasy.Helper;
using RALRITIA.Authentication;

namespace RALRITIA.Authentication;


    public static class EntityTimeOutComponentSystem
    {
        public static void SetInterval(this EntityTimeOutComponent self, int interval)
        {
            if (interval <= 0)
            {
                throw new ArgumentException("interval must be greater than 0", nameof(interval));
            }
            self.Interval = interval;
            self.NextTime = TimeHelper.Now + interval;
        }

        /// <summary>
        /// After a call accepted at time T with Interval 2000, NextTime is T+2000. A call at T+1500
        /// is refused; a call at T+2000 is accepted and moves NextTime to T+4000.
        /// </summary>
        public static bool CheckInterval(this EntityTimeOutComponent self)
        {
            if (self.NextTime > TimeHelper.Now)
            {
                Log.Warning("当前连接请求的间隔过小");
                return false;
            }
            self.NextTime = TimeHelper.Now + self.Interval;
            return true;
        }

        public static void TimeOut(this EntityTimeOutComponent self, int timeout, Func<FTask> task = null)
        {
            var scene = self.Scene;
            // Captured now so the handler can tell whether the parent was replaced before the
            // timer fired.
            var parentRunTimeId = self.Parent.RuntimeId;
            if (self.TimerId != 0)
            {
                self.Scene.TimerComponent.Net.Remove(ref self.TimerId);
            }
            self.TimerId = scene.TimerComponent.Net.OnceTimer(timeout, () =>
            {
                self.Handler(parentRunTimeId,task).Coroutine();
            });
        }

        private static async FTask Handler(this EntityTimeOutComponent self, long parentRunTimeId, Func<FTask> task = null)
        {
            var selfParent = self.Parent;
            if (selfParent == null || parentRunTimeId != selfParent.RuntimeId)
            {
                return;
            }

            // The optional task is awaited before disposal, so any cleanup it does runs while the
            // parent still exists.
            if (task != null)
            {
                await task();
            }
            self.TimerId = 0;
            selfParent.Dispose();
        }
    }
