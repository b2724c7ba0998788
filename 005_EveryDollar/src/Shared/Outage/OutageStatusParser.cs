using EveryDollar.Configuration;
using Newtonsoft.Json;

namespace EveryDollar.Shared.Outage;

/// <summary>
/// Reads the outage document (status/mobile-outage.json).
/// </summary>
public static class OutageStatusParser
{
    public static OutageStatus Parse(string outageStatusJson) =>
        JsonConvert.DeserializeObject<OutageStatus>(outageStatusJson) ?? new OutageStatus();
}
