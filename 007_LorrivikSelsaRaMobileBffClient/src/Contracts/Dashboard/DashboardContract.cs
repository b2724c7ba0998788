using Newtonsoft.Json;
using System.Collections.Generic;

namespace Lorrivik.SelsaRa.MobileBff.Client.Contracts.Dashboard;

/// <summary>
/// The dashboard's components, in the order they are shown.
/// </summary>
public class DashboardContract
{
    [JsonProperty("components")]
    public List<DashboardComponentContract> Components { get; init; }
}
