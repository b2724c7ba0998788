// The phone's main thread: one thread that runs queued work in order, with a SynchronizationContext,
// so that awaits in the app come back to it as they do on a phone's UI thread.
using System.Collections.Concurrent;

namespace Host;

public sealed class HostDispatcher : IDispatcher, IDispatcherProvider
{
    readonly BlockingCollection<Action> queue = [];
    readonly Thread thread;
    int running;

    public HostDispatcher(TextWriter log)
    {
        thread = new Thread(() =>
        {
            SynchronizationContext.SetSynchronizationContext(new Context(this));
            foreach (var work in queue.GetConsumingEnumerable())
            {
                Interlocked.Increment(ref running);
                try { work(); }
                catch (Exception e) { log.WriteLine($"[error] {e}"); }
                finally { Interlocked.Decrement(ref running); LastBusy = DateTime.UtcNow; }
            }
        }) { IsBackground = true, Name = "main" };
        thread.Start();
    }

    /// <summary>When the thread last finished work; with <see cref="IsIdle"/> it tells when the app has settled.</summary>
    public DateTime LastBusy { get; private set; } = DateTime.UtcNow;
    public bool IsIdle => queue.Count == 0 && running == 0;

    public bool IsDispatchRequired => Thread.CurrentThread != thread;
    public bool Dispatch(Action action) { LastBusy = DateTime.UtcNow; return queue.TryAdd(action); }
    public bool DispatchDelayed(TimeSpan delay, Action action)
    {
        // Gives true at once, before the delay has passed and whatever the later Dispatch gives,
        // where MAUI's Android dispatcher gives back what the platform's delayed post reports.
        Task.Delay(delay).ContinueWith(_ => Dispatch(action));
        return true;
    }
    public IDispatcherTimer CreateTimer() => new Timer(this);
    public IDispatcher GetForCurrentThread() => IsDispatchRequired ? null : this;

    /// <summary>Runs <paramref name="work"/> on the main thread and gives back its result.</summary>
    public Task<T> Run<T>(Func<Task<T>> work)
    {
        var done = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
        Dispatch(async () =>
        {
            try { done.SetResult(await work()); }
            catch (Exception e) { done.SetException(e); }
        });
        return done.Task;
    }

    public void Stop() => queue.CompleteAdding();

    sealed class Context(HostDispatcher dispatcher) : SynchronizationContext
    {
        public override void Post(SendOrPostCallback d, object state) => dispatcher.Dispatch(() => d(state));
        public override void Send(SendOrPostCallback d, object state)
        {
            if (dispatcher.IsDispatchRequired) dispatcher.Run(() => { d(state); return Task.FromResult(0); }).Wait();
            else d(state);
        }
        /// <summary>
        /// Copies are this same context, where the base SynchronizationContext gives a new plain
        /// one, so code that copies it still posts to the main thread.
        /// </summary>
        public override SynchronizationContext CreateCopy() => this;
    }

    sealed class Timer(HostDispatcher dispatcher) : IDispatcherTimer
    {
        int generation;
        public TimeSpan Interval { get; set; }
        public bool IsRepeating { get; set; } = true;
        public bool IsRunning { get; private set; }
        public event EventHandler Tick;

        public void Start()
        {
            IsRunning = true;
            Schedule(++generation);
        }

        public void Stop()
        {
            IsRunning = false;
            generation++;
        }

        void Schedule(int run) => dispatcher.DispatchDelayed(Interval, () =>
        {
            if (run != generation) return;
            Tick?.Invoke(this, EventArgs.Empty);
            if (IsRepeating && run == generation) Schedule(run);
            else if (run == generation) IsRunning = false;
        });
    }
}
