/*
 * Contract for fetching insights data as a raw string by relative route.
 */
namespace EveryDollar.Clients.Insights;

public interface IInsightsHttpClient
{
    Task<string> Get(string route);
}
