/*
 * Secure storage for one value of type T under an implicit key.
 */
using System.Threading.Tasks;

namespace EveryDollar.Shared.SecureStorage;

public interface ISecureSingleKeyStorage<T>
{
    Task StoreAsync(T value);
    Task DeleteAsync();
    Task<T> RetrieveAsync();
}
