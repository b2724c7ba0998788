using System.Text.Json.Nodes;
using Server.Areas.IdentityProvider;
using Server.Areas.SubscriptionService;
using Server.Areas.UserService;

namespace Server.Areas.MobileBffUser;

/// <summary>
/// The mobile BFF's user routes (mobile.budgetapp.example and its qa./test. hosts): user data,
/// presence, email verification code, permissions cache, subscriptions. The caller is the account
/// of the id token sent as Bearer token. An account is premium only through a subscription
/// recorded here, and one is recorded only for a store purchase known to be paid
/// (SubscriptionStore.AddPaidPurchase, a test's own in-process call). Stand-in route: GET /stub/accounts/{email} shows an account,
/// its pending verification code and last presence, for a host or a test.
/// </summary>
public static class MobileBffUserEndpoints
{
    public static void MapMobileBffUser(this WebApplication app)
    {
        app.MapGet("/api/user", (HttpRequest request, AccountStore accounts, UserStore users, MobileBffUserStore store) =>
            Caller(request, accounts, account => Results.Json(new
            {
                userId = account.UserId,
                email = account.Email,
                firstName = account.FirstName,
                lastName = account.LastName,
                isEmailVerified = account.EmailVerified,
                isPremium = store.IsPremium(account.UserId),
                isSmartDollar = (bool?)users.Get(account.UserId)?["is_active_smartdollar_user"] ?? false,
            })));

        app.MapPut("/api/user/presence", (string? platform, HttpRequest request, AccountStore accounts, MobileBffUserStore store) =>
            Caller(request, accounts, account =>
            {
                store.ReportPresence(account.UserId, platform);
                return Results.NoContent();
            }));

        app.MapPost("/api/identity/code", (HttpRequest request, AccountStore accounts) =>
            Caller(request, accounts, account =>
            {
                accounts.IssueVerificationCode(account);
                return Results.NoContent();
            }));

        app.MapMethods("/api/identity/code", [HttpMethods.Head], (HttpRequest request, AccountStore accounts) =>
            Caller(request, accounts, account => accounts.HasVerificationCode(account) ? Results.Ok() : Results.NotFound()));

        app.MapGet("/api/identity/code/{code}/verification", (string code, HttpRequest request, AccountStore accounts) =>
            Caller(request, accounts, account => Results.Json(new { verified = accounts.Verify(account, code) })));

        app.MapGet("/permissions/cache", (HttpRequest request, AccountStore accounts, MobileBffUserStore store) =>
            Caller(request, accounts, account => store.HasPermissions(account.UserId) ? Results.Ok() : Results.NotFound()));

        app.MapDelete("/permissions/cache", (HttpRequest request, AccountStore accounts, MobileBffUserStore store) =>
            Caller(request, accounts, account =>
            {
                store.ClearPermissions(account.UserId);
                return Results.NoContent();
            }));

        app.MapGet("/api/subscription/offers", (string? provider, string? product, HttpRequest request, AccountStore accounts, SubscriptionStore subscriptions) =>
            Caller(request, accounts, _ => Results.Json(subscriptions.Offers(provider, product).OfType<JsonObject>().Select(offer => new
            {
                providerId = (string?)offer["providerId"],
                durationMonths = (int?)offer["durationMonths"] ?? 1,
                subscriptionId = (string?)offer["subscriptionId"],
                trialDurationDays = (int?)offer["trialDurationDays"] ?? 0,
                allowAutoRenew = (bool?)offer["allowAutoRenew"] ?? false,
            }))));

        app.MapPost("/api/subscriptions/trial-eligible", (JsonObject eligibility, HttpRequest request, AccountStore accounts, SubscriptionStore subscriptions) =>
            Caller(request, accounts, account => subscriptions.Offer((string?)eligibility["subscriptionId"] ?? "") is { } offer
                ? Results.Json(new { eligible = subscriptions.EligibleForTrial(account.UserId, offer) })
                : Results.NotFound()));

        // A completed store purchase: recorded only when the store would have charged it.
        app.MapPost("/api/subscriptions", (JsonObject purchase, HttpRequest request, AccountStore accounts, SubscriptionStore subscriptions, MobileBffUserStore store) =>
            Caller(request, accounts, account =>
            {
                if (subscriptions.Offer((string?)purchase["subscriptionId"] ?? "") is not { } offer)
                {
                    return Results.NotFound();
                }

                if (!subscriptions.IsPaid((string?)purchase["purchaseToken"]) && !subscriptions.IsPaid((string?)purchase["receipt"]))
                {
                    return Results.StatusCode(StatusCodes.Status402PaymentRequired);
                }

                var subscriptionId = (string)offer["subscriptionId"]!;
                if (subscriptions.ActiveSubscription(account.UserId, subscriptionId) is not null)
                {
                    return Results.Conflict();
                }

                subscriptions.AddSubscription(account.UserId, offer, purchase);
                store.RecordSubscription(account.UserId, subscriptionId);
                return Results.StatusCode(StatusCodes.Status201Created);
            }));

        app.MapGet("/stub/accounts/{email}", (string email, AccountStore accounts, MobileBffUserStore store) =>
        {
            if (accounts.Find(email) is not { } account)
            {
                return Results.NotFound();
            }

            var seen = store.Presence(account.UserId);
            return Results.Json(new
            {
                userId = account.UserId,
                email = account.Email,
                isEmailVerified = account.EmailVerified,
                verificationCode = account.VerificationCode,
                presencePlatform = seen?.Platform,
                presenceAt = seen?.At,
            });
        });
    }

    private static IResult Caller(HttpRequest request, AccountStore accounts, Func<Account, IResult> answer) =>
        accounts.Caller(request) is { } account ? answer(account) : Results.Unauthorized();
}
