/*
 * Runs the given action on the first Dispose call only; Interlocked.Exchange flips the flag
 * atomically, so repeated or concurrent calls do nothing.
 */
namespace SelsaRa.Common.Implementations;

public sealed class AnonymousDisposable : IDisposable
{
    private readonly Action action;
    private int disposed;

    public AnonymousDisposable(Action action)
    {
        this.action = action;
    }

    public void Dispose()
    {
        if (Interlocked.Exchange(ref disposed, 1) == 0) action();
    }
}
