namespace EveryDollar.Shared.Services;

/// <summary>
/// App tracking consent is an iOS prompt; elsewhere tracking needs no consent, so it counts as
/// granted and a request completes at once.
/// </summary>
public class AppTrackingTransparencyService : IAppTrackingTransparencyService
{
    public Task<PermissionStatus> CheckStatusAsync() => Task.FromResult(PermissionStatus.Granted);

    public async Task RequestAsync(Action<PermissionStatus> completionAction) =>
        completionAction(await CheckStatusAsync());
}
