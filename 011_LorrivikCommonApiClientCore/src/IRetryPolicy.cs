using System;

namespace Lorrivik.Common.ApiClient.Core
{
    /// <summary>
    /// Decides whether a failed API request is tried again, and after what delay.
    /// </summary>
    public interface IRetryPolicy
    {
        /// <param name="tries">The number of tries made so far, counting from 1.</param>
        /// <param name="retryDelay">How long to wait before the next try.</param>
        /// <returns>`true` if the request should be retried, `false` otherwise.</returns>
        bool ShouldRetry(int tries, out TimeSpan retryDelay);
    }
}
