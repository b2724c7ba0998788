using System.Text.Json.Nodes;

namespace Server.Areas.UserPreferenceService;

/// <summary>Each user's preferences per application, as one JSON object.</summary>
public sealed class UserPreferenceStore
{
    private readonly Dictionary<(string UserId, string ApplicationId), JsonObject> preferences = [];

    public JsonObject? Get(string userId, string applicationId)
    {
        lock (preferences)
        {
            return preferences.TryGetValue((userId, applicationId), out var stored) ? (JsonObject)stored.DeepClone() : null;
        }
    }

    /// <summary>Sets the given fields, keeps the others, and answers the whole object.</summary>
    public JsonObject Merge(string userId, string applicationId, JsonObject changes)
    {
        lock (preferences)
        {
            if (!preferences.TryGetValue((userId, applicationId), out var stored))
            {
                preferences[(userId, applicationId)] = stored = [];
            }

            foreach (var (name, value) in changes)
            {
                stored[name] = value?.DeepClone();
            }

            return (JsonObject)stored.DeepClone();
        }
    }
}
