/*
 * Async store, delete and fetch of one typed value per string key.
 */
namespace EveryDollar.Shared.LocalStorage;

public interface ISecureStorage<T>
{
    Task StoreAsync(string key, T value);
    Task DeleteAsync(string key);
    Task<T> RetrieveAsync(string key);
}
