using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.MobileBff.Client.Contracts.Dashboard;

/// <summary>
/// Type is the component's kind as text; the app maps unknown kinds to Unknown.
/// </summary>
public class DashboardComponentContract
{
    [JsonProperty("type")]
    public string Type { get; init; }
}
