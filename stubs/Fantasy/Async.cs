// Stand-in for the Fantasy-Net framework's FTask, written from this project's callers: an awaitable
// over System.Threading.Tasks whose continuations return to the logic thread.
using System.Runtime.CompilerServices;

namespace Fantasy.Async
{
    /// <summary>
    /// Wraps a System.Threading.Tasks.Task, so an FTask here can be awaited more than once and from
    /// any thread; Fantasy's FTask is its own pooled awaitable, not a Task.
    /// </summary>
    [AsyncMethodBuilder(typeof(FTaskBuilder))]
    public class FTask
    {
        internal readonly Task Task;
        public FTask(Task task) { Task = task; }
        public static FTask CompletedTask => new FTask(System.Threading.Tasks.Task.CompletedTask);
        public TaskAwaiter GetAwaiter() => Task.GetAwaiter();

        public void Coroutine()
        {
            Task.ContinueWith(t => Log.Error(t.Exception?.ToString()), TaskContinuationOptions.OnlyOnFaulted);
        }
    }

    [AsyncMethodBuilder(typeof(FTaskBuilder<>))]
    public class FTask<T>
    {
        internal readonly Task<T> Task;
        public FTask(Task<T> task) { Task = task; }
        public TaskAwaiter<T> GetAwaiter() => Task.GetAwaiter();
        public void Coroutine() => new FTask(Task).Coroutine();
    }

    public struct FTaskBuilder
    {
        private AsyncTaskMethodBuilder _builder;
        public static FTaskBuilder Create() => new FTaskBuilder { _builder = AsyncTaskMethodBuilder.Create() };
        public FTask Task => new FTask(_builder.Task);
        public void Start<TStateMachine>(ref TStateMachine stateMachine) where TStateMachine : IAsyncStateMachine => _builder.Start(ref stateMachine);
        public void SetStateMachine(IAsyncStateMachine stateMachine) => _builder.SetStateMachine(stateMachine);
        public void SetResult() => _builder.SetResult();
        public void SetException(Exception exception) => _builder.SetException(exception);
        public void AwaitOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
            where TAwaiter : INotifyCompletion where TStateMachine : IAsyncStateMachine => _builder.AwaitOnCompleted(ref awaiter, ref stateMachine);
        public void AwaitUnsafeOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
            where TAwaiter : ICriticalNotifyCompletion where TStateMachine : IAsyncStateMachine => _builder.AwaitUnsafeOnCompleted(ref awaiter, ref stateMachine);
    }

    public struct FTaskBuilder<T>
    {
        private AsyncTaskMethodBuilder<T> _builder;
        public static FTaskBuilder<T> Create() => new FTaskBuilder<T> { _builder = AsyncTaskMethodBuilder<T>.Create() };
        public FTask<T> Task => new FTask<T>(_builder.Task);
        public void Start<TStateMachine>(ref TStateMachine stateMachine) where TStateMachine : IAsyncStateMachine => _builder.Start(ref stateMachine);
        public void SetStateMachine(IAsyncStateMachine stateMachine) => _builder.SetStateMachine(stateMachine);
        public void SetResult(T result) => _builder.SetResult(result);
        public void SetException(Exception exception) => _builder.SetException(exception);
        public void AwaitOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
            where TAwaiter : INotifyCompletion where TStateMachine : IAsyncStateMachine => _builder.AwaitOnCompleted(ref awaiter, ref stateMachine);
        public void AwaitUnsafeOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
            where TAwaiter : ICriticalNotifyCompletion where TStateMachine : IAsyncStateMachine => _builder.AwaitUnsafeOnCompleted(ref awaiter, ref stateMachine);
    }

    /// <summary>The one logic thread: every handler, timer callback and continuation runs here, in order.</summary>
    public sealed class LogicThread : SynchronizationContext
    {
        private readonly System.Collections.Concurrent.BlockingCollection<Action> _queue = new();
        public static readonly LogicThread Instance = new LogicThread();

        private LogicThread()
        {
            new Thread(() =>
            {
                SetSynchronizationContext(this);
                foreach (var action in _queue.GetConsumingEnumerable())
                {
                    try { action(); }
                    catch (Exception e) { Log.Error(e.ToString()); }
                }
            }) { IsBackground = true, Name = "Logic" }.Start();
        }

        public void Post(Action action) => _queue.Add(action);
        public override void Post(SendOrPostCallback d, object state) => _queue.Add(() => d(state));
        public override void Send(SendOrPostCallback d, object state) => Invoke(() => { d(state); return 0; }).Wait();

        /// <summary>Runs the function on the logic thread and hands back its result.</summary>
        public Task<T> Invoke<T>(Func<T> func)
        {
            var tcs = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
            Post(() =>
            {
                try { tcs.SetResult(func()); }
                catch (Exception e) { tcs.SetException(e); }
            });
            return tcs.Task;
        }

        /// <summary>Runs the async function on the logic thread and hands back its result.</summary>
        public Task<T> InvokeAsync<T>(Func<FTask<T>> func) => Invoke(() => func().Task).Unwrap();
    }
}
