/*
 * Keeps several storage tiers in step, with the last tier as the authority. Writes and deletes go
 * through the tiers from last to first under one async lock. The first read of a key, or the first
 * after a failed write, copies the last tier's value into the other tiers, or deletes it there
 * when that value is null. Keys already in keysKnownConsistent skip that copy and are read from
 * the first tier that holds a non-null value.
 */
using SelsaRa.Common.Extensions;

namespace EveryDollar.Shared.SecureStorage;

public class MultiTierSecureStorage<T> : ISecureStorage<T>
{
    private readonly IReadOnlyList<ISecureStorage<T>> targets;

    public MultiTierSecureStorage(params ISecureStorage<T>[] targets)
        : this(targets.AsEnumerable())
    {
    }

    private readonly SemaphoreSlim stateLock = new(1, 1);
    /// <summary>
    /// A key is removed here before each locked operation and added back only when the operation
    /// completes, so a thrown error leaves the key marked as needing propagation.
    /// </summary>
    private readonly ISet<string> keysKnownConsistent = new HashSet<string>();

    public MultiTierSecureStorage(IEnumerable<ISecureStorage<T>> targets)
    {
        this.targets = targets.ToList();
    }

    public Task StoreAsync(string key, T value)
    {
        return Write(key, target => target.StoreAsync(key, value));
    }

    public Task DeleteAsync(string key)
    {
        return Write(key, target => target.DeleteAsync(key));
    }

    public async Task<T> RetrieveAsync(string key)
    {
        bool known;
        lock (keysKnownConsistent)
        {
            known = keysKnownConsistent.Contains(key);
        }

        if (known is false)
        {
            return await PropagateAuthoritativeValue(key).ConfigureAwait(false);
        }

        foreach (var target in targets)
        {
            var value = await target.RetrieveAsync(key).ConfigureAwait(false);
            if (value != null)
            {
                return value;
            }
        }

        return default;
    }

    private Task<T> PropagateAuthoritativeValue(string key)
    {
        return HandlingErrors(key, async () =>
        {
            var authoritativeValue = await targets.Last().RetrieveAsync(key).ConfigureAwait(false);

            // Null in the authoritative tier means the key is absent, so the other tiers delete it
            // instead of storing null.
            Func<ISecureStorage<T>, Task> targetAction = authoritativeValue is null
                ? target => target.DeleteAsync(key)
                : target => target.StoreAsync(key, authoritativeValue);

            foreach (var target in targets.SkipLast(1))
            {
                await targetAction(target).ConfigureAwait(false);
            }

            return authoritativeValue;
        });
    }

    private Task Write(string key, Func<ISecureStorage<T>, Task> targetAction)
    {
        return HandlingErrors<object>(key, async () =>
        {
            // The authoritative tier is written first, so if a later tier fails, the next read
            // copies the new value outward.
            foreach (var target in targets.Reverse())
            {
                await targetAction(target).ConfigureAwait(false);
            }

            return null;
        });
    }

    private async Task<TResult> HandlingErrors<TResult>(string key, Func<Task<TResult>> action)
    {
        using (await stateLock.EnterAsync().ConfigureAwait(false))
        {
            lock (keysKnownConsistent)
            {
                keysKnownConsistent.Remove(key);
            }

            var result = await action().ConfigureAwait(false);

            lock (keysKnownConsistent)
            {
                keysKnownConsistent.Add(key);
            }

            return result;
        }
    }
}
