/*
 * Outage flag and resume time read from JSON. The "serviceResumeTime" key fills
 * RestorationTimeOfDay, which is empty when the key is absent.
 */
using Newtonsoft.Json;

namespace EveryDollar.Configuration
{
    public class OutageStatus
    {
        [JsonProperty("shouldShowOutageMessage")]
        public bool ShouldShowOutageMessage { get; set; }

        [JsonProperty("serviceResumeTime")]
        public string RestorationTimeOfDay { get; set; } = string.Empty;
    }
}
