using System.Text.Json.Nodes;

namespace Server.Areas.MobileStatus;

/// <summary>
/// The two status documents of the website host: the version lockout settings and the outage
/// status. They start as "no lockout, no outage" and change only when a run sets them.
/// </summary>
public sealed class MobileStatusStore
{
    public const string VersionLockout = "mobile/versions.json";
    public const string Outage = "status/mobile-outage.json";

    private readonly Dictionary<string, JsonObject> documents = new()
    {
        [VersionLockout] = new JsonObject
        {
            ["androidMinimumRequiredBuildNumber"] = 0,
            ["iosMinimumRequiredBuildNumber"] = 0,
            ["androidUpgradeMessage"] = null,
            ["iosUpgradeMessage"] = null,
            ["androidBlacklistBuildNumbers"] = new JsonArray(),
            ["iosBlacklistBuildNumbers"] = new JsonArray(),
        },
        [Outage] = new JsonObject
        {
            ["shouldShowOutageMessage"] = false,
            ["serviceResumeTime"] = "",
        },
    };

    public string Get(string document)
    {
        lock (documents) return documents[document].ToJsonString();
    }

    public void Set(string document, JsonObject content)
    {
        lock (documents) documents[document] = content;
    }
}
