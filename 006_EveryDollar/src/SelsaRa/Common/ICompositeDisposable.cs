/*
 * Groups disposables for disposal together, with overloads that register cleanup actions and
 * event-handler subscriptions to undo later.
 */
namespace SelsaRa.Common;

public interface ICompositeDisposable : IEnumerable<IDisposable>, IDisposable
{
    bool IsDisposed { get; }

    void Add(IDisposable disposable);

    IDisposable Add(Action action);

    IDisposable Add<TDelegate>(Action<TDelegate> add, Action<TDelegate> remove, TDelegate handler);

    void Clear();
}
