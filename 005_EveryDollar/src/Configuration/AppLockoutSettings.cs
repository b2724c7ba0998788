/*
 * Holds the per-platform minimum build numbers, upgrade messages and excluded build lists that
 * Newtonsoft.Json fills from a JSON payload, using the camel-case keys in the attributes.
 */
using System;
using Newtonsoft.Json;

namespace EveryDollar.Configuration
{
    public class AppLockoutSettings
    {
        [JsonProperty("androidMinimumRequiredBuildNumber")]
        public int AndroidMinimumRequiredBuildNumber { get; set; }

        [JsonProperty("iosMinimumRequiredBuildNumber")]
        public int IosMinimumRequiredBuildNumber { get; set; }

        [JsonProperty("androidUpgradeMessage")]
        public string? AndroidUpgradeMessage { get; set; }

        [JsonProperty("iosUpgradeMessage")]
        public string? IosUpgradeMessage { get; set; }

        /// <summary>
        /// Starts as an empty array, so a payload without this key leaves no null to check.
        /// </summary>
        [JsonProperty("androidBlacklistBuildNumbers")]
        public int[] AndroidBlacklistBuildNumbers { get; set; } = Array.Empty<int>();

        [JsonProperty("iosBlacklistBuildNumbers")]
        public int[] IosBlacklistBuildNumbers { get; set; } = Array.Empty<int>();
    }
}
