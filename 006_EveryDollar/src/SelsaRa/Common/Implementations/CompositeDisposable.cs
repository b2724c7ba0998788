/*
 * Collects disposables under a lock on its list and disposes them together. Clear does this and
 * leaves the container usable, while Dispose also marks it disposed. Anything added after disposal
 * is disposed at once instead of stored. Action and subscribe/unsubscribe registrations are
 * wrapped in AnonymousDisposable, so each undo step runs at most once, even when its token is
 * disposed early and Clear disposes it again.
 */
using System.Collections;

namespace SelsaRa.Common.Implementations;

public sealed class CompositeDisposable : ICompositeDisposable
{
    private readonly List<IDisposable> disposables;

    public CompositeDisposable()
    {
        disposables = new List<IDisposable>();
    }

    public CompositeDisposable(IEnumerable<IDisposable> disposables)
    {
        if (disposables == null)
            throw new ArgumentNullException(nameof(disposables));

        this.disposables = new List<IDisposable>(disposables);
    }

    public CompositeDisposable(params IDisposable[] disposables)
    {
        if (disposables == null)
            throw new ArgumentNullException(nameof(disposables));

        this.disposables = new List<IDisposable>(disposables);
    }

    public bool IsDisposed { get; private set; }

    public void Add(IDisposable? disposable)
    {
        if (disposable == null)
            throw new ArgumentNullException(nameof(disposable));

        lock (disposables)
        {
            // A disposed container keeps nothing, so a late addition is released immediately
            // instead of waiting in the list.
            if (IsDisposed)
            {
                disposable.Dispose();
                return;
            }

            disposables.Add(disposable);
        }
    }

    public IDisposable Add(Action action)
    {
        if (action == null)
            throw new ArgumentNullException(nameof(action));

        var d = new AnonymousDisposable(action);
        Add(d);
        return d;
    }

    public IDisposable Add<TDelegate>(Action<TDelegate> add, Action<TDelegate> remove, TDelegate handler)
    {
        if (add == null)
            throw new ArgumentNullException(nameof(add));
        if (remove == null)
            throw new ArgumentNullException(nameof(remove));
        if (handler == null)
            throw new ArgumentNullException(nameof(handler));

        // The handler is subscribed right away; remove runs only when the returned token or the
        // container is disposed.
        add(handler);

        return Add(() => { remove(handler); });
    }

    public void Clear()
    {
        lock (disposables)
        {
            // The snapshot is taken and the list emptied before any item's Dispose runs; if one
            // throws, later items in the snapshot are not disposed.
            var disposableArray = disposables.ToArray();
            disposables.Clear();
            Array.ForEach(disposableArray, d => { d.Dispose(); });
        }
    }

    public void Dispose()
    {
        lock (disposables)
        {
            // Monitor locks are reentrant, so Clear can take the same lock from here.
            if (!IsDisposed) Clear();

            IsDisposed = true;
        }
    }

    public IEnumerator<IDisposable> GetEnumerator()
    {
        lock (disposables)
        {
            // Enumerates a copy, so Add or Clear calls made during enumeration do not affect it.
            return disposables.ToArray().AsEnumerable().GetEnumerator();
        }
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
}
