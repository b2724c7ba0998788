/*
 * Login, signup and refresh each return a token result or null, refresh taking a refresh token
 * string; logout returns nothing.
 */
using System.Threading.Tasks;

using EveryDollar.Common.Auth;

namespace EveryDollar.Common;

public interface IEveryDollarOpenIdClient
{
    Task<EveryDollarAuthenticationResult?> LoginAsync();
    Task<EveryDollarAuthenticationResult?> CreateAccountAsync();
    Task<EveryDollarAuthenticationResult?> RefreshAsync(string refreshToken);
    Task LogoutAsync();
}
