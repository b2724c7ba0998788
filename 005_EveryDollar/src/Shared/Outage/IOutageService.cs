/*
 * Exposes a single asynchronous query that returns the current OutageStatus.
 */
using EveryDollar.Configuration;

namespace EveryDollar.Shared.Outage;

public interface IOutageService
{
    Task<OutageStatus> GetOutageStatus();
}
