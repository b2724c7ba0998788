/*
 * Declares a single operation that clears the browser cache.
 */
namespace EveryDollar.Shared.Services
{
    public interface IClearCookies
    {
        void ClearBrowserCache();
    }
}
