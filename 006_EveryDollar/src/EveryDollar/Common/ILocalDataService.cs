/*
 * Key-value local storage with async save, synchronous existence check, delete, typed TryLoad that
 * reports success, and a call that clears every key.
 */
using System.Threading.Tasks;

namespace EveryDollar.Common;

public interface ILocalDataService
{
    Task SaveAsync(string key, object objectToSave);
    bool Contains(string key);
    void Delete(string key);
    bool TryLoad<T>(string key, out T? value);
    void ClearAllKeys();
}
