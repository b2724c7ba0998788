/*
 * Checks tracking permission status, or requests it and reports the result through a callback.
 */
using Microsoft.Maui.ApplicationModel;

namespace EveryDollar.Shared.Services;

public interface IAppTrackingTransparencyService
{
    Task<PermissionStatus> CheckStatusAsync();
    Task RequestAsync(Action<PermissionStatus> completionAction);
}
