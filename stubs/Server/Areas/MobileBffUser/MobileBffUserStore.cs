using Server.Areas.SubscriptionService;

namespace Server.Areas.MobileBffUser;

/// <summary>
/// Per user: the last presence report, the subscriptions recorded through the app, and the cached
/// permissions (premium or not), computed at the first read and kept until the app clears them.
/// </summary>
public sealed class MobileBffUserStore(SubscriptionStore subscriptions)
{
    private readonly Dictionary<string, (string? Platform, DateTimeOffset At)> presence = [];
    private readonly Dictionary<string, HashSet<string>> subscriptionIds = [];
    private readonly Dictionary<string, bool> permissions = [];

    public void ReportPresence(string userId, string? platform)
    {
        lock (presence) presence[userId] = (platform, DateTimeOffset.UtcNow);
    }

    public (string? Platform, DateTimeOffset At)? Presence(string userId)
    {
        lock (presence) return presence.TryGetValue(userId, out var seen) ? seen : null;
    }

    public void RecordSubscription(string userId, string subscriptionId)
    {
        lock (presence)
        {
            if (!subscriptionIds.TryGetValue(userId, out var ids))
            {
                subscriptionIds[userId] = ids = [];
            }

            ids.Add(subscriptionId);
        }
    }

    /// <summary>Premium when one of the user's subscriptions is active; cached until ClearPermissions.</summary>
    public bool IsPremium(string userId)
    {
        lock (presence)
        {
            if (!permissions.TryGetValue(userId, out var premium))
            {
                permissions[userId] = premium = subscriptionIds.TryGetValue(userId, out var ids)
                    && ids.Any(id => subscriptions.ActiveSubscription(userId, id) is not null);
            }

            return premium;
        }
    }

    public bool HasPermissions(string userId)
    {
        lock (presence) return permissions.ContainsKey(userId);
    }

    public void ClearPermissions(string userId)
    {
        lock (presence) permissions.Remove(userId);
    }
}
