using System.Text.Json.Nodes;

namespace Server.Areas.SubscriptionService;

/// <summary>
/// The subscription offers, the users' subscriptions, and the store purchases known to be paid.
/// The app store stand-in answers unpaid, so a purchase is known paid only when a test's own call says so.
/// </summary>
public sealed class SubscriptionStore
{
    private readonly List<JsonObject> offers = [];
    private readonly List<JsonObject> subscriptions = [];
    private readonly HashSet<string> paidPurchases = [];

    /// <summary>An offer is keyed by its subscriptionId: a second post replaces it.</summary>
    public void AddOffer(JsonObject offer)
    {
        lock (offers)
        {
            offers.RemoveAll(o => (string?)o["subscriptionId"] == (string?)offer["subscriptionId"]);
            offers.Add(offer);
        }
    }

    public void AddPaidPurchase(string purchaseTokenOrReceipt)
    {
        lock (offers) paidPurchases.Add(purchaseTokenOrReceipt);
    }

    public bool IsPaid(string? purchaseTokenOrReceipt)
    {
        lock (offers) return purchaseTokenOrReceipt is not null && paidPurchases.Contains(purchaseTokenOrReceipt);
    }

    public JsonArray Offers(string? provider, string? product)
    {
        lock (offers)
        {
            return new JsonArray(offers
                .Where(o => Same(o["provider"], provider) && Same(o["productId"], product))
                .Select(o => (JsonNode)o.DeepClone()).ToArray());
        }
    }

    public JsonObject? Offer(string subscriptionId)
    {
        lock (offers) return (JsonObject?)offers.FirstOrDefault(o => (string?)o["subscriptionId"] == subscriptionId)?.DeepClone();
    }

    /// <summary>The user's subscription to this offer that is active now, if any.</summary>
    public JsonObject? ActiveSubscription(string userId, string subscriptionId)
    {
        lock (offers)
        {
            return (JsonObject?)subscriptions.LastOrDefault(s => (string?)s["userId"] == userId && (string?)s["subscriptionId"] == subscriptionId
                && (string?)s["state"] == "Active" && (DateTime)s["endDate"]! > DateTime.UtcNow)?.DeepClone();
        }
    }

    /// <summary>A trial is offered once per user and product.</summary>
    public bool EligibleForTrial(string userId, JsonObject offer)
    {
        lock (offers)
        {
            return (int?)offer["trialDurationDays"] > 0
                && !subscriptions.Any(s => (string?)s["userId"] == userId && Same(s["productId"], (string?)offer["productId"]));
        }
    }

    public JsonObject AddSubscription(string userId, JsonObject offer, JsonNode? metadata)
    {
        var inTrial = EligibleForTrial(userId, offer);
        var now = DateTime.UtcNow;
        var subscription = new JsonObject
        {
            ["id"] = Guid.NewGuid().ToString(),
            ["userId"] = userId,
            ["subscriptionId"] = offer["subscriptionId"]?.DeepClone(),
            ["productId"] = offer["productId"]?.DeepClone(),
            ["purchaseDate"] = now,
            ["startDate"] = now,
            ["endDate"] = inTrial ? now.AddDays((int)offer["trialDurationDays"]!) : now.AddMonths((int?)offer["durationMonths"] ?? 1),
            ["inTrial"] = inTrial,
            ["autoRenew"] = offer["allowAutoRenew"]?.DeepClone() ?? false,
            ["state"] = "Active",
            ["metadata"] = metadata?.DeepClone(),
        };

        lock (offers) subscriptions.Add(subscription);
        return (JsonObject)subscription.DeepClone();
    }

    private static bool Same(JsonNode? value, string? wanted) =>
        string.Equals(value?.ToString(), wanted, StringComparison.OrdinalIgnoreCase);
}
