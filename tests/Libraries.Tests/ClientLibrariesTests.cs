/*
 * Checks each client library against the local test server. Most tests get the server address,
 * sign in or add an account there to obtain a token, and build the client with the shared Retry,
 * Log and Attributes helpers. Where the client takes one, a LoopbackHandler routes its HTTP to
 * that server. Each test then calls the client and asserts on the result's success flag, status or
 * result code, and data. Some tests also seed or pay for data straight over HTTP before the client
 * runs.
 */
using System.Net.Http.Json;
using Elsavan.FinancialWellness.DebtSnowball.Client;
using Elsavan.FinancialWellness.DebtSnowball.Client.Contracts;
using FinancialWellness.Client;
using FinancialWellness.Client.Clients;
using Lorrivik.SelsaRa.User.Client;
using Lorrivik.SelsaRa.User.Client.Clients;
using Lorrivik.SelsaRa.UserFinalize.Client;
using Lorrivik.SelsaRa.UserFinalize.Client.Clients;
using Lorrivik.Subscription.Client;
using Lorrivik.Subscription.Client.Contracts;
using Lorrivik.UserPreferenceService.Client;
using Microsoft.CorrelationVector;
using Server;
using static Libraries.Tests.StandInServer;

namespace Libraries.Tests;

/// <summary>Each client library's job through its own client against the server stand-in, and one error path each.</summary>
public class ClientLibrariesTests
{
    /// <summary>
    /// Ten-second timeout given to every client config that takes one.
    /// </summary>
    private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(10);

    [Fact]
    public async Task FinancialWellnessReadsTheSmartDollarStatus()
    {
        var server = await AddressAsync();
        var jwt = await SignInAsync(new { email = "sd@example.com", is_active_smartdollar_user = true });
        // The token delegate reads this local on each call, so changing it below sends the second
        // call with a token the server never issued.
        string token = jwt;
        var client = new FinancialWellnessClient(new FinancialWellnessClientConfig(server.Host, server.Port, Timeout), Retry, Log, () => Task.FromResult(token), Attributes, new LoopbackHandler(server));

        var active = await client.GetIsSmartDollar(new CorrelationVector(), CancellationToken.None);
        token = "unknown";
        var refused = await client.GetIsSmartDollar(new CorrelationVector(), CancellationToken.None);

        Assert.True(active.IsSuccessful);
        Assert.True(active.Data.IsSmartdollar);
        Assert.False(refused.IsSuccessful);
        // The unissued token gives 401 as a failed result, not an exception.
        Assert.Equal(401, refused.StatusCode);
    }

    [Fact]
    public async Task DebtSnowballKeepsDebtsAndSimulatesTheirPayoff()
    {
        var server = await AddressAsync();
        var jwt = await SignInAsync(new { email = "debts@example.com" });
        // This client takes its token as a plain delegate returning the string, unlike the
        // Task-returning delegates the other clients use.
        var client = new DebtSnowballClient(new DebtSnowballClientConfig { HostName = server.Host, Port = server.Port, DefaultTimeout = Timeout }, Retry, Log, () => jwt, Attributes, new LoopbackHandler(server));

        // Gets the user's snowball, creating it on first use; its id keys every later call.
        var snowball = (await client.GetOrCreateSnowballAsync()).Data;
        await client.SetDebtPayoffBudgetAsync(snowball.Id, 500m);
        // Card is created first and has the smaller balance, 900 against 3000; the asserts expect
        // it listed first and paid off before the car.
        await client.CreateDebtAsync(snowball.Id, new Debt { Name = "Card", DebtType = DebtType.CreditCard, Balance = 900m, MinimumPayment = 50m });
        var car = (await client.CreateDebtAsync(snowball.Id, new Debt { Name = "Car", DebtType = DebtType.Automotive, Balance = 3000m, MinimumPayment = 100m })).Data;
        // Read before the delete, so this result still holds both debts.
        var read = await client.GetSnowballAsync(snowball.Id);
        var deleted = await client.DeleteDebtAsync(car);
        // Reading the deleted debt gives a failed result with code 404.
        var gone = await client.GetDebtAsync(snowball.Id, car.Id);

        Assert.True(read.Succeeded);
        Assert.Equal(500m, read.Data.DebtPayoff.PayoffBudget);
        Assert.Equal(["Card", "Car"], read.Data.Debts.Select(d => d.Name));
        Assert.Equal(DebtType.CreditCard, read.Data.Debts[0].DebtType);
        Assert.True(read.Data.Debts[0].PayoffDate < read.Data.Debts[1].PayoffDate);
        Assert.True(deleted.Succeeded);
        Assert.False(gone.Succeeded);
        Assert.Equal(404, gone.ResultCode);
    }

    [Fact]
    public async Task SubscriptionOffersAndCreatesOnlyAPaidSubscription()
    {
        var server = await AddressAsync();
        var http = await HttpAsync();
        // A fresh GUID suffix keeps this offer's id unique on the server across runs.
        var subscriptionId = "everydollar-monthly-" + Guid.NewGuid().ToString("N");
        // Posts the offer, with a 14-day trial, straight to the server over HTTP before the client
        // reads the offers.
        await http.PostAsJsonAsync("subscription/offers", new { subscriptionId, subscriptionName = "EveryDollar Premium", productId = "EveryDollar", durationMonths = 1, trialDurationDays = 14, provider = "Google", providerId = "ed_premium_monthly", status = "Active", allowAutoRenew = true });
        // Built from the server address alone, with an empty token and no loopback handler.
        var client = new SubscriptionClient(server, Retry, Log, () => "", Attributes);

        var offers = await client.GetSubscriptionsAsync(Provider.Google, Product.EveryDollar);
        // This create comes before the store purchase is paid, so the server refuses it with 402
        // and PurchaseNotVerified.
        var unpaid = await client.CreateGoogleSubscriptionAsync("user-1", subscriptionId, "ed_premium_monthly", "token-1", "com.everydollar.android");
        await PayForStorePurchaseAsync("token-1");
        // The same call with the same purchase token succeeds once the purchase has been paid.
        var created = await client.CreateGoogleSubscriptionAsync("user-1", subscriptionId, "ed_premium_monthly", "token-1", "com.everydollar.android");
        var eligibility = await client.GetPurchaseEligibilityAsync(subscriptionId, "user-1");

        Assert.Contains(offers.Data, o => o.SubscriptionId == subscriptionId && o.ProviderSubscriptionId == "ed_premium_monthly");
        Assert.False(unpaid.IsSuccessful);
        Assert.Equal(402, unpaid.StatusCode);
        Assert.Equal("PurchaseNotVerified", unpaid.Error);
        Assert.Equal(UserSubscriptionState.Active, created.Data.State);
        Assert.True(created.Data.InTrial);
        // The end date is the start date plus the 14 trial days, which matches InTrial.
        Assert.Equal(created.Data.StartDate.AddDays(14), created.Data.EndDate);
        Assert.Equal(PurchaseEligibilityStatus.AlreadyOwned, eligibility.Data.EligibleForPurchase);
        Assert.False(eligibility.Data.EligibleForTrial);
        Assert.Equal(created.Data.Id, eligibility.Data.ExistingSubscription.Id);
    }

    [Fact]
    public async Task UserFinalizeExchangesTheAccessTokenForAJwt()
    {
        var server = await AddressAsync();
        // Adds an account on the server and takes the access token it returns for it.
        var accessToken = await AddAccountAsync(new { email = "free@example.com", is_premium = true });
        var client = new UserFinalizeClient(new UserFinalizeServiceClientConfig(server.Host, server.Port, Timeout), Retry, Log, Attributes, new LoopbackHandler(server));

        var finalized = await client.FinalizeAccessTokenAsync(accessToken, new CorrelationVector(), CancellationToken.None);
        // A token the server never issued is refused with 401.
        var refused = await client.FinalizeAccessTokenAsync("not-issued", new CorrelationVector(), CancellationToken.None);

        Assert.True(finalized.IsSuccessful);
        Assert.NotEmpty(finalized.Data.UserToken);
        Assert.False(finalized.Data.IsPremium);
        Assert.Equal(401, refused.StatusCode);
    }

    /// <summary>
    /// Preference shape the generic client writes and reads; its two properties match the darkMode
    /// and language fields seeded over HTTP.
    /// </summary>
    private sealed class Preferences
    {
        public bool DarkMode { get; set; }
        public string Language { get; set; }
    }

    [Fact]
    public async Task UserPreferencesUpdateTheStoredOnesAndReadBack()
    {
        var server = await AddressAsync();
        var jwt = await SignInAsync(new { email = "prefs@example.com" });
        var client = new UserPreferenceServiceClient<Preferences>(new UserPreferenceServiceClientConfig("everydollar", server.Host, server.Port, Timeout), Retry, Log, () => Task.FromResult(jwt), Attributes, new LoopbackHandler(server));

        // Seeds the stored preferences under the application name before the client updates them.
        await (await HttpAsync()).PutAsJsonAsync("stub/user-preference/applications/everydollar", new { darkMode = false, language = "" });
        var updated = await client.UpdatePreferenceAsync(new Preferences { DarkMode = true, Language = "en" }, new CorrelationVector(), CancellationToken.None);
        // Reads back after the update, so the asserts see what the server stored.
        var read = await client.GetUserPreferencesAsync(new CorrelationVector(), CancellationToken.None);

        Assert.True(updated.IsSuccessful);
        Assert.True(read.Data.DarkMode);
        Assert.Equal("en", read.Data.Language);
    }

    // The service holds no dark mode for the user yet, and a null language.
    [Fact]
    public async Task UserPreferencesUpdateSendsWhatTheServiceHoldsNoneOrNullOf()
    {
        var server = await AddressAsync();
        var jwt = await SignInAsync(new { email = "new-prefs@example.com" });
        var client = new UserPreferenceServiceClient<Preferences>(new UserPreferenceServiceClientConfig("budgeting", server.Host, server.Port, Timeout), Retry, Log, () => Task.FromResult(jwt), Attributes, new LoopbackHandler(server));

        // Seeds only a null language, so the stored record has no dark mode value at all.
        await (await HttpAsync()).PutAsJsonAsync("stub/user-preference/applications/budgeting", new { language = (string)null });
        // Language stays null in the update; the read must return null for it and true for
        // DarkMode.
        var updated = await client.UpdatePreferenceAsync(new Preferences { DarkMode = true }, new CorrelationVector(), CancellationToken.None);
        var read = await client.GetUserPreferencesAsync(new CorrelationVector(), CancellationToken.None);

        Assert.True(updated.IsSuccessful);
        Assert.True(read.Data.DarkMode);
        Assert.Null(read.Data.Language);
    }

    [Fact]
    public async Task UserClientReadsTheSignedInUser()
    {
        var server = await AddressAsync();
        var jwt = await SignInAsync(new { email = "ann@example.com", first_name = "Ann", last_name = "Lee", is_verified = true, is_premium = false });
        // The delegate reads this local on each call, so setting it to null sends the next call
        // with no token.
        string token = jwt;
        var client = new UserClient(new UserServiceClientConfig(server.Host, server.Port, Timeout), Retry, Log, () => Task.FromResult(token), Attributes, new LoopbackHandler(server));

        var user = await client.GetUserInfoAsync(new CorrelationVector(), CancellationToken.None);
        token = null;
        var anonymous = await client.GetUserInfoAsync(new CorrelationVector(), CancellationToken.None);

        Assert.Equal(("ann@example.com", "Ann", "Lee", true, false), (user.Data.Email, user.Data.FirstName, user.Data.LastName, user.Data.IsEmailVerified, user.Data.IsPremium));
        // The sign-in sets no value for Axid, so the test only checks that one is returned.
        Assert.NotEmpty(user.Data.Axid);
        Assert.False(anonymous.IsSuccessful);
        Assert.Equal(401, anonymous.StatusCode);
    }
}
