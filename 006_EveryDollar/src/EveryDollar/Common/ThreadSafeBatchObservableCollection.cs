using System.Collections.Generic;
using System.Linq;

namespace EveryDollar.Common;

/// <summary>
/// BatchObservableCollection whose batch changes run one at a time, so loads from several threads
/// don't interleave.
/// </summary>
public class ThreadSafeBatchObservableCollection<T> : BatchObservableCollection<T>
{
    private readonly object gate = new();

    public override void AddRange(IEnumerable<T> range)
    {
        lock (gate) { base.AddRange(range); }
    }

    public override void RemoveRange(IEnumerable<T> range)
    {
        lock (gate) { base.RemoveRange(range); }
    }

    public override void Reset(IEnumerable<T> range)
    {
        lock (gate) { base.Reset(range); }
    }

    /// <summary>
    /// Removes, in one batch, every item that matches.
    /// </summary>
    public void RemoveAll(Func<T, bool> match)
    {
        lock (gate) { base.RemoveRange(Items.Where(match).ToList()); }
    }

    /// <summary>
    /// Holds the batch lock until disposed, so a reader sees no batch change half done.
    /// </summary>
    public IDisposable GetReadLock()
    {
        System.Threading.Monitor.Enter(gate);
        return new ReadLock(gate);
    }

    private sealed class ReadLock(object gate) : IDisposable
    {
        public void Dispose() => System.Threading.Monitor.Exit(gate);
    }
}
