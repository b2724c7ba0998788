using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

namespace EveryDollar.Common;

public static class CollectionExtensions
{
    public static void RemoveAll<T>(this ObservableCollection<T> collection, Func<T, bool> condition)
    {
        // The matches are copied with ToList first so that the collection is not changed while it
        // is being enumerated.
        foreach (var itemToRemove in collection.Where(condition).ToList())
        {
            collection.Remove(itemToRemove);
        }
    }

    public static Dictionary<string, string> ToDictionary(this NameValueCollection collection)
    {
        // Null keys are skipped, and a key with several values yields them joined by commas.
        return collection.AllKeys
            .Where(k => k is not null)
            .ToDictionary(k => k, k => collection[k])!;
    }
    
    /// <summary>
    /// Returns the value associated with the specified key, or the type's default value
    /// if the key is not found.
    /// </summary>
    public static TValue GetOrDefault<TKey, TValue>(
        this IDictionary<TKey, TValue> source, TKey key)
    {
        // A missing key returns default, for example null or 0, and no exception is thrown.
        source.TryGetValue(key, out var result);
        return result;
    }
}
