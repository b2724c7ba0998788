/*
 * Decides whether the running build is locked out. It fetches the lockout settings JSON,
 * deserializes it, and checks the build against the platform's minimum build number and blacklist.
 * A non-empty result is the upgrade message to show, and an empty string means no lockout. Any
 * exception, whether from the request, the JSON or a missing message, is caught and also yields an
 * empty string.
 */
using EveryDollar.Common;
using EveryDollar.Configuration;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Threading.Tasks;
using EveryDollar.Clients.VersionLockout;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Shared.VersionLockout;

public class AppVersionLockoutService : IAppVersionLockoutService
{
    private readonly IAppVersionLockoutHttpClient _httpClient;

    public AppVersionLockoutService(IAppVersionLockoutHttpClient httpClient)
    {
        _httpClient = httpClient;
    }

    public async Task<string> CheckAppVersionLockout(UserPlatformType devicePlatform, int appBuildNumber)
    {
        try
        {
            // Mac Catalyst is never locked out and makes no request.
            if (devicePlatform == UserPlatformType.MacCatalyst)
            {
                return string.Empty;
            }

            var json = await _httpClient.GetAppVersionLockoutSettings();
            var settings = JsonConvert.DeserializeObject<AppLockoutSettings>(json)
                           ?? throw new InvalidOperationException("Failed to deserialize app lockout settings");

            // With a minimum of 500, build 480 is locked out, and so is 510 if the blacklist holds
            // 510; build 520 falls through. Platforms other than iOS and Android also fall through
            // to the empty result.
            if (devicePlatform == UserPlatformType.Ios
                && (appBuildNumber < settings.IosMinimumRequiredBuildNumber
                    || settings.IosBlacklistBuildNumbers.Contains(appBuildNumber)))
            {
                return settings.IosUpgradeMessage
                       ?? throw new InvalidOperationException("iOS upgrade message is missing");
            }

            if (devicePlatform == UserPlatformType.Android
                && (appBuildNumber < settings.AndroidMinimumRequiredBuildNumber
                    || settings.AndroidBlacklistBuildNumbers.Contains(appBuildNumber)))
            {
                return settings.AndroidUpgradeMessage
                       ?? throw new InvalidOperationException("Android upgrade message is missing");
            }
        }
        catch (Exception)
        {
            return string.Empty;
        }

        return string.Empty;
    }
}

public static class VersionLockoutServiceExtensions
{
    public static void AddVersionLockoutService(this IServiceCollection services)
    {
        services.AddSingleton<IAppVersionLockoutService, AppVersionLockoutService>();
    }
}
