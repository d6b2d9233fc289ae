// Stand-in for the Fantasy-Net framework's timers and coroutine locks, written from this project's callers.
using Fantasy.Async;

namespace Fantasy.Scheduler
{
    public sealed class TimerComponent
    {
        public readonly TimerSchedulerNet Net = new TimerSchedulerNet();
    }

    /// <summary>Timers whose callbacks run on the logic thread.</summary>
    public sealed class TimerSchedulerNet
    {
        private static long _lastId;
        private readonly Dictionary<long, System.Threading.Timer> _timers = new();

        public long OnceTimer(long time, Action action) => Add(time, Timeout.Infinite, action, true);

        public long RepeatedTimer(long time, Action action) => Add(time, time, action, false);

        private long Add(long due, long period, Action action, bool once)
        {
            var id = Interlocked.Increment(ref _lastId);
            var timer = new System.Threading.Timer(_ => LogicThread.Instance.Post(() =>
            {
                if (!_timers.ContainsKey(id))
                {
                    return;
                }

                if (once)
                {
                    _timers.Remove(id);
                }

                action();
            }));
            _timers[id] = timer;
            timer.Change(due, period);
            return id;
        }

        public bool Remove(ref long timerId)
        {
            var id = timerId;
            timerId = 0;
            if (!_timers.Remove(id, out var timer))
            {
                return false;
            }

            timer.Dispose();
            return true;
        }
    }
}

namespace Fantasy
{
    /// <summary>Runs the holders of one (type, key) one after another.</summary>
    public sealed class CoroutineLockComponent
    {
        private readonly Dictionary<(long, long), Queue<TaskCompletionSource<bool>>> _waiting = new();

        public async FTask<IDisposable> Wait(long coroutineLockType, long key)
        {
            var lockKey = (coroutineLockType, key);
            if (_waiting.TryGetValue(lockKey, out var queue))
            {
                var tcs = new TaskCompletionSource<bool>();
                queue.Enqueue(tcs);
                await tcs.Task;
            }
            else
            {
                _waiting[lockKey] = new Queue<TaskCompletionSource<bool>>();
            }

            return new Releaser(this, lockKey);
        }

        private sealed class Releaser : IDisposable
        {
            private readonly CoroutineLockComponent _owner;
            private readonly (long, long) _key;
            private bool _released;
            public Releaser(CoroutineLockComponent owner, (long, long) key) { _owner = owner; _key = key; }

            public void Dispose()
            {
                if (_released)
                {
                    return;
                }

                _released = true;
                var queue = _owner._waiting[_key];
                if (queue.Count == 0)
                {
                    _owner._waiting.Remove(_key);
                }
                else
                {
                    var next = queue.Dequeue();
                    LogicThread.Instance.Post(() => next.SetResult(true));
                }
            }
        }
    }
}
