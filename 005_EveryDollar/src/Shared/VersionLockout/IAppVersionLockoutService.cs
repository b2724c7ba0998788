/*
 * Checks lockout for a platform and build number and returns a string result.
 */
using EveryDollar.Common;

namespace EveryDollar.Shared.VersionLockout;

public interface IAppVersionLockoutService
{
    Task<string> CheckAppVersionLockout(UserPlatformType devicePlatform, int appBuildNumber);
}
