/*
 * Contract for fetching the outage status asynchronously as a raw string.
 */
using System.Threading.Tasks;

namespace EveryDollar.Clients.Outage;

public interface IOutageStatusHttpClient
{
    Task<string> GetOutageStatusAsync();
}
