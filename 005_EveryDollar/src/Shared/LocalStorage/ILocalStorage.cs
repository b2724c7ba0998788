/*
 * String key-value storage; saves and deletes are async, while loads, key checks and clearing are
 * synchronous.
 */
namespace EveryDollar.Shared.LocalStorage;

public interface ILocalStorage
{
    Task Delete(string key);

    string Load(string key);

    Task Save(string key, string serializedObject);

    bool ContainsKey(string key);

    void ClearAllKeys();
}
