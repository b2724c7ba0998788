/*
 * Contract for fetching app version lockout settings as a raw string.
 */
using System.Threading.Tasks;

namespace EveryDollar.Clients.VersionLockout;

public interface IAppVersionLockoutHttpClient
{
    Task<string> GetAppVersionLockoutSettings();
}
