/*
 * Supplies an anonymous identifier as a string and lets callers clear it.
 */
namespace EveryDollar.Shared.Providers;

public interface IAnonymousIdProvider
{
    string GetAnonymousId();
    void ClearAnonymousId();
}
