/*
 * A launch step that opens the app-tracking page, which never ends the flow.
 */
using EveryDollar.Loading.Strategies;
using EveryDollar.Shared.Services;
using Microsoft.Maui.Devices;

namespace EveryDollar.AppLaunchFlow.Strategies
{
    public class AppTrackingLaunchStrategy : IAppTrackingLaunchStrategy
    {
        private readonly IAppTrackingTransparencyService appTrackingTransparencyService;

        public AppTrackingLaunchStrategy(IAppTrackingTransparencyService appTrackingTransparencyService)
        {
            this.appTrackingTransparencyService = appTrackingTransparencyService;
        }

        public bool IsTerminal => false;

        /// <summary>
        /// The checks short-circuit, so the tracking status is queried only on iOS 14.5 or later.
        /// The step is active only while that status is still Unknown.
        /// </summary>
        public bool DetermineActive() => DeviceInfo.Platform == DevicePlatform.iOS &&
            DeviceInfo.Version >= new Version(14, 5) &&
            this.appTrackingTransparencyService.CheckStatusAsync().Result == PermissionStatus.Unknown;

        public async Task ExecuteAsync()
        {
            await Shell.Current.GoToAsync("AppTrackingPage");
        }
    }
}
