using System.Text.Json.Nodes;

namespace Server.Areas.SubscriptionService;

/// <summary>
/// The subscription service of part 019 (/subscription/...); errors name their reason in the
/// x-rs-error-code header. Stand-in route: POST /subscription/offers adds an offer
/// (or replaces the one with its subscriptionId). A store purchase
/// is unpaid unless a test's own call registers it paid (SubscriptionStore.AddPaidPurchase, in-process).
/// </summary>
public static class SubscriptionServiceEndpoints
{
    public static void MapSubscriptionService(this WebApplication app)
    {
        app.MapPost("/subscription/offers", (JsonObject offer, SubscriptionStore store) =>
        {
            store.AddOffer(offer);
            return Results.Json(offer, statusCode: StatusCodes.Status201Created);
        });

        app.MapGet("/subscription/offers", (string? provider, string? product, SubscriptionStore store) =>
            Results.Json(store.Offers(provider, product)));

        app.MapGet("/subscription/subscriptions/{subscriptionId}/eligibility", (string subscriptionId, string? userId, HttpContext context, SubscriptionStore store) =>
        {
            if (store.Offer(subscriptionId) is not { } offer)
            {
                return Refuse(context, StatusCodes.Status404NotFound, "SubscriptionNotFound");
            }

            var existing = store.ActiveSubscription(userId, subscriptionId);
            return Results.Json(new JsonObject
            {
                ["eligibleForPurchase"] = (string?)offer["status"] == "Inactive" ? "NotForSale" : existing is not null ? "AlreadyOwned" : "MayPurchase",
                ["eligibleForTrial"] = store.EligibleForTrial(userId, offer),
                ["existingSubscription"] = existing,
            });
        });

        app.MapPost("/subscription/users/{userId}/subscriptions", (string userId, JsonObject request, HttpContext context, SubscriptionStore store) =>
        {
            if (store.Offer((string?)request["subscriptionId"] ?? "") is not { } offer)
            {
                return Refuse(context, StatusCodes.Status404NotFound, "SubscriptionNotFound");
            }

            if (!store.IsPaid((string?)request["purchaseToken"]) && !store.IsPaid((string?)request["receipt"]))
            {
                return Refuse(context, StatusCodes.Status402PaymentRequired, "PurchaseNotVerified");
            }

            if (store.ActiveSubscription(userId, (string)offer["subscriptionId"]!) is not null)
            {
                return Refuse(context, StatusCodes.Status409Conflict, "AlreadyOwned");
            }

            return Results.Json(store.AddSubscription(userId, offer, request["metadata"]), statusCode: StatusCodes.Status201Created);
        });
    }

    private static IResult Refuse(HttpContext context, int status, string errorCode)
    {
        context.Response.Headers["x-rs-error-code"] = errorCode;
        return Results.StatusCode(status);
    }
}
