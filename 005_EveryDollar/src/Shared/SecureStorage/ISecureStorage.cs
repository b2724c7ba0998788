/*
 * Secure storage of values of type T, addressed by string key.
 */
using System.Threading.Tasks;

namespace EveryDollar.Shared.SecureStorage;

public interface ISecureStorage<T>
{
    Task StoreAsync(string key, T value);
    Task DeleteAsync(string key);
    Task<T> RetrieveAsync(string key);
}
