/*
 * Launches another app from its URL, given a store URL alongside, and exposes the store and app
 * URLs it uses.
 */
namespace EveryDollar.Shared.Navigation;

public interface IExternalAppDeepLinkService
{
    string BabyStepsStoreUrl { get; }

    string LorrivikPlusStoreUrl { get; }

    string LorrivikPlusAppUrl { get; }

    Task LaunchApp(string appUrl, string storeUrl);
}
