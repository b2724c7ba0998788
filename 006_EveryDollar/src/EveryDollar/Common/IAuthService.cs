/*
 * Login, signup, logout and clearing of auth data, plus an authenticated flag and a current ID
 * token that may be null.
 */
using System.Threading.Tasks;

namespace EveryDollar.Common;

public interface IAuthService
{
    bool IsAuthenticated { get; }
    Task<bool> AuthenticateAsync();
    Task<bool> LoginAsync();
    Task LogoutAsync();
    string? GetIdToken();
    Task<bool> CreateAccountAsync();
    Task ClearAuthDataAsync();
}
