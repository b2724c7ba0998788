/*
 * Wraps an ISecureStorage in three ways: binding it to one fixed key, adding JSON serialization
 * over string storage, or putting an in-memory cache in front of it. Each wrapper forwards to its
 * target, so the wrappers can be chained, for example a string store made Serializing and then
 * WithMemoryCache.
 */
using Newtonsoft.Json;

namespace EveryDollar.Shared.SecureStorage;

public static class SecureStorage
{
    public static ISecureSingleKeyStorage<T> AsSingleKeyStorage<T>(this ISecureStorage<T> target, string key)
    {
        return new SecureSingleKeyStorage<T>(target, key);
    }

    public static ISecureStorage<T> Serializing<T>(this ISecureStorage<string> target)
    {
        // Null settings make Json.NET use its default serializer settings.
        return target.Serializing<T>(null);
    }

    private static ISecureStorage<T> Serializing<T>(this ISecureStorage<string> target, JsonSerializerSettings settings)
    {
        return new SerializedSecureStorage<T>(target, settings);
    }

    public static ISecureStorage<T> WithMemoryCache<T>(this ISecureStorage<T> target)
    {
        ISecureStorage<T> memoryCache = new MemoryStorage<T>();
        // The memory store comes first and the wrapped target last, so the target is the authority
        // the cache is filled from on the first read of each key.
        return new MultiTierSecureStorage<T>(memoryCache, target);
    }

    private class SecureSingleKeyStorage<T> : ISecureSingleKeyStorage<T>
    {
        private readonly ISecureStorage<T> target;
        private readonly string key;

        public SecureSingleKeyStorage(ISecureStorage<T> target, string key)
        {
            this.target = target;
            this.key = key;
        }

        public Task StoreAsync(T value) => target.StoreAsync(key, value);

        public Task DeleteAsync() => target.DeleteAsync(key);

        public Task<T> RetrieveAsync() => target.RetrieveAsync(key);
    }

    private class SerializedSecureStorage<T> : ISecureStorage<T>
    {
        private readonly ISecureStorage<string> target;
        private readonly JsonSerializerSettings settings;

        public SerializedSecureStorage(ISecureStorage<string> target, JsonSerializerSettings settings)
        {
            this.target = target;
            this.settings = settings;
        }

        public async Task StoreAsync(string key, T value)
        {
            // A null value is serialized as the string "null", so it is stored rather than
            // deleted.
            var serializedValue = JsonConvert.SerializeObject(value, settings);

            await target.StoreAsync(key, serializedValue).ConfigureAwait(false);
        }

        public async Task DeleteAsync(string key)
        {
            await target.DeleteAsync(key).ConfigureAwait(false);
        }

        public async Task<T> RetrieveAsync(string key)
        {
            var serializedValue = await target.RetrieveAsync(key).ConfigureAwait(false);

            // A missing key comes back as default(T) without calling the deserializer.
            return serializedValue is null
                ? default
                : JsonConvert.DeserializeObject<T>(serializedValue, settings);
        }
    }
}
