using System.Text.Json.Nodes;

namespace Server.Areas.UserPreferenceService;

/// <summary>
/// Each application's preferences with their values for a user who changed none, and each user's
/// preferences per application, as one JSON object.
/// </summary>
public sealed class UserPreferenceStore
{
    private readonly Dictionary<string, JsonObject> defaults = [];
    private readonly Dictionary<(string UserId, string ApplicationId), JsonObject> preferences = [];

    public void SetDefaults(string applicationId, JsonObject values)
    {
        lock (preferences) defaults[applicationId] = values;
    }

    /// <summary>The user's preferences; the application's defaults when the user has none; null for an unknown application.</summary>
    public JsonObject? Get(string userId, string applicationId)
    {
        lock (preferences)
        {
            return preferences.TryGetValue((userId, applicationId), out var stored) || defaults.TryGetValue(applicationId, out stored)
                ? (JsonObject)stored.DeepClone()
                : null;
        }
    }

    /// <summary>Sets the given fields, keeps the others, and answers the whole object.</summary>
    public JsonObject Merge(string userId, string applicationId, JsonObject changes)
    {
        lock (preferences)
        {
            if (!preferences.TryGetValue((userId, applicationId), out var stored))
            {
                preferences[(userId, applicationId)] = stored = (JsonObject?)defaults.GetValueOrDefault(applicationId)?.DeepClone() ?? [];
            }

            foreach (var (name, value) in changes)
            {
                stored[name] = value?.DeepClone();
            }

            return (JsonObject)stored.DeepClone();
        }
    }
}
