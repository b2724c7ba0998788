using System;

namespace Lorrivik.Common.ApiClient.Core
{
    /// <summary>
    /// <see cref="IRetryPolicy"/> implementation that applies an exponential backoff strategy.
    /// </summary>
    /// <remarks>
    /// When implementing an exponential backoff strategy, choose a reasonable minimum retry value
    /// and a minimum backoff interval to avoid an endless spin where rapid retries would occur, but
    /// immediately come back. Limit the number of retries as well and insert randomization into the
    /// backoff to avoid thundering herd situations.
    /// See https://docs.microsoft.com/en-us/azure/architecture/best-practices/transient-faults and
    /// https://en.wikipedia.org/wiki/Exponential_backoff for more information.
    /// </remarks>
    /// <example>
    /// The following example shows a configuration that allows 10 retries with a backoff starting at 0.25
    /// seconds. The randomized backoff will each be more than 0.25 seconds and no backoff will take more
    /// than 60 seconds. If we rely on these settings and backoff each time for the maximum amount, the
    /// sequence of backoff values would be: 0.25s (plus randomizing), 0.5s (plus randomizing), 1s (plus randomizing),
    /// 2s (plus randomizing), 4s (plus randomizing), 8s (plus randomizing), 16s (plus randomizing), 32s (plus
    /// randomizing), 60s each time afterwards.
    /// <code>
    /// var retry = new ExponentialBackoffRetryPolicy(10, 250, 250, 60000);
    /// </code>
    /// </example>
    public class ExponentialBackoffRetryPolicy
        : IRetryPolicy
    {
        #region Static Declarations

        private static readonly Random Rand = new Random();

        #endregion

        #region Instance Declarations

        private readonly int maxTries;
        private readonly int backoffIntervalMilliseconds;
        private readonly int maxBackoffMilliseconds;

        #endregion
        
        /// <summary>
        /// Creates an instance of <see cref="ExponentialBackoffRetryPolicy"/>.
        /// </summary>
        /// <param name="maxTries">Maximum number of tries to apply. Use a negative number to indicate no maximum.</param>
        /// <param name="backoffIntervalMilliseconds">Backoff rate to apply to subsequent retries.</param>
        /// <param name="minBackoffMilliseconds">Minimum backoff value.</param>
        /// <param name="maxBackoffMilliseconds">Maximum possible backoff value.</param>
        public ExponentialBackoffRetryPolicy(int maxTries, int backoffIntervalMilliseconds, int minBackoffMilliseconds, int maxBackoffMilliseconds)
        {
            // Zero is rejected because a negative value already means unlimited.
            if (maxTries == 0)
            {
                throw new ArgumentOutOfRangeException(nameof(maxTries), $"{nameof(maxTries)} must not be zero");
            }

            // A negative value becomes int.MaxValue, so in practice the tries never run out.
            this.maxTries = maxTries > 0 ? maxTries : int.MaxValue;
            // The interval is raised to at least the minimum. For example, (10, 100, 250, 60000)
            // uses 250 ms.
            this.backoffIntervalMilliseconds = backoffIntervalMilliseconds > minBackoffMilliseconds ? backoffIntervalMilliseconds : minBackoffMilliseconds;
            // The cap is never below the interval, so the first delay is never clipped under it.
            this.maxBackoffMilliseconds = maxBackoffMilliseconds > this.backoffIntervalMilliseconds ? maxBackoffMilliseconds : this.backoffIntervalMilliseconds;
        }

        /// <summary>
        /// <see cref="IRetryPolicy.ShouldRetry(int, out TimeSpan)"/>
        /// </summary>
        /// <param name="tries"><see cref="IRetryPolicy.ShouldRetry(int, out TimeSpan)"/></param>
        /// <param name="retryDelay"><see cref="IRetryPolicy.ShouldRetry(int, out TimeSpan)"/></param>
        /// <returns>`true` if the request should be retried, `false` otherwise.</returns>
        public bool ShouldRetry(int tries, out TimeSpan retryDelay)
        {
            // Tries count from 1 and mean the attempt that just finished.
            if (tries < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(tries), tries, $"The number of tries may not be less than 1");
            }

            // Once tries exceed maxTries, no further retry is given. With maxTries 10, the
            // eleventh call returns false.
            if (tries > this.maxTries)
            {
                retryDelay = TimeSpan.Zero;
                return false;
            }

            // The delay is interval times 2^(tries-1), capped at the maximum. With 250 and 60000,
            // tries 3 gives 1000 and tries 10 gives 60000 instead of 128000.
            var rate = Math.Min(this.maxBackoffMilliseconds, this.backoffIntervalMilliseconds * Math.Pow(2, tries - 1));
            // Adds up to one interval of jitter. This means the total can pass the cap by as much
            // as one interval.
            var randomizer = Rand.NextDouble() * this.backoffIntervalMilliseconds;

            retryDelay = TimeSpan.FromMilliseconds(rate + randomizer);
            return true;
        }
    }
}
