/*
 * Lets callers hold a SemaphoreSlim through a using block. EnterAsync waits up to 15 seconds and
 * throws SemaphoreTimeoutException if the wait fails. Otherwise it returns a token whose Dispose
 * releases the semaphore. Each Dispose call releases again, so dispose the token once.
 */
namespace SelsaRa.Common.Extensions;

public class SemaphoreTimeoutException : Exception
{
    public SemaphoreTimeoutException(string message) : base(message)
    {
    }
}

public static class SemaphoreSlimExtensions
{
    public static async Task<IDisposable> EnterAsync(this SemaphoreSlim semaphoreSlim)
    {
        if (!await semaphoreSlim.WaitAsync(15000).ConfigureAwait(false))
            throw new SemaphoreTimeoutException("Timeout waiting for semaphore");

        return new DelegatingDisposable(() => { semaphoreSlim.Release(); });
    }

    private class DelegatingDisposable : IDisposable
    {
        private readonly Action dispose;

        public DelegatingDisposable(Action dispose)
        {
            this.dispose = dispose;
        }

        public void Dispose()
        {
            dispose();
        }
    }
}
