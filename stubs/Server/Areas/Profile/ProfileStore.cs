using System.Collections.Concurrent;
using System.Text.Json.Nodes;

namespace Server.Areas.Profile;

/// <summary>
/// In memory, per user: the preferences the app keeps on the server (safe to spend, paycheck
/// planning shown) and the analytics events it sends (feedback answers, pro referrals).
/// </summary>
public sealed class ProfileStore
{
    private readonly ConcurrentDictionary<string, JsonObject> preferences = new();
    private readonly ConcurrentDictionary<string, List<JsonObject>> events = new();

    public JsonObject Preferences(string userId)
    {
        var stored = preferences.GetOrAdd(userId, _ => new JsonObject
        {
            ["useFillScheduleInAmountRemaining"] = false,
            ["paycheckPlanningVisible"] = false,
        });
        lock (stored)
        {
            return (JsonObject)stored.DeepClone();
        }
    }

    /// <summary>Takes the known fields the request names; others are ignored.</summary>
    public JsonObject UpdatePreferences(string userId, JsonObject changes)
    {
        Preferences(userId);
        var stored = preferences[userId];
        lock (stored)
        {
            foreach (var name in new[] { "useFillScheduleInAmountRemaining", "paycheckPlanningVisible" })
            {
                if (changes[name] is JsonValue value && value.TryGetValue<bool>(out var flag))
                {
                    stored[name] = flag;
                }
            }

            return (JsonObject)stored.DeepClone();
        }
    }

    public void AddEvent(string userId, JsonObject message)
    {
        var list = events.GetOrAdd(userId, _ => new List<JsonObject>());
        lock (list)
        {
            list.Add(message);
        }
    }

    public IReadOnlyList<JsonObject> Events(string userId)
    {
        var list = events.GetOrAdd(userId, _ => new List<JsonObject>());
        lock (list)
        {
            return list.ToList();
        }
    }
}
