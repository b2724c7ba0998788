/*
 * Keeps values in a thread-safe in-memory dictionary behind the async storage interface, with
 * every call completing at once.
 */
using System.Collections.Concurrent;

namespace EveryDollar.Shared.SecureStorage;

public class MemoryStorage<T> : ISecureStorage<T>
{
    private readonly ConcurrentDictionary<string, T> valuesByKey = new();

    public Task StoreAsync(string key, T value)
    {
        valuesByKey.AddOrUpdate(key, value, (k, v) => value);

        return Task.CompletedTask;
    }

    public Task DeleteAsync(string key)
    {
        valuesByKey.TryRemove(key, out _);

        return Task.CompletedTask;
    }

    public Task<T> RetrieveAsync(string key)
    {
        // A missing key yields default(T), which is null for reference types.
        valuesByKey.TryGetValue(key, out T value);

        return Task.FromResult(value);
    }
}
