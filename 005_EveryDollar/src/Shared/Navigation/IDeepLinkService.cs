/*
 * Holds a registered app link, and later checks and follows it, reporting each outcome as a
 * boolean.
 */
namespace EveryDollar.Shared.Navigation;

public interface IDeepLinkService
{
    string? AppLink { get; }

    bool RegisterDeepLink(string appLink);

    Task<bool> CheckAndFollowDeepLink(string? queryParameters = default);
}
