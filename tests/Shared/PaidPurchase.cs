// Premium for the tests that work the paid parts: the server's annual plan, and the app's upgrade
// steps with a store that the test's own call makes answer paid. Linked into each such test project.
using System.Text.Json.Nodes;
using EveryDollar.Common.User;
using EveryDollar.Shared.User.ViewModels.Purchase;
using Lorrivik.SelsaRa.MobileBff.Client;
using Microsoft.AspNetCore.Builder;
using Microsoft.CorrelationVector;
using Microsoft.Extensions.DependencyInjection;
using Plugin.InAppBilling;
using Server.Areas.SubscriptionService;
using Xunit;

namespace Tests.Shared;

public static class PaidPurchase
{
    /// <summary>The premium plan the server offers on Google Play (once: tests may share the server).</summary>
    public static void OfferAnnualPlan(WebApplication server)
    {
        var subscriptions = server.Services.GetRequiredService<SubscriptionStore>();
        if (subscriptions.Offer("everydollar-premium-annual") is null)
        {
            subscriptions.AddOffer(new JsonObject
            {
                ["provider"] = "google", ["productId"] = "EveryDollar", ["subscriptionId"] = "everydollar-premium-annual",
                ["providerId"] = "everydollar.premium.annual", ["durationMonths"] = 12, ["trialDurationDays"] = 0, ["allowAutoRenew"] = true,
            });
        }
    }

    /// <summary>The upgrade page's steps with the test's paid store: buy, clear the permissions cache, reload the user.</summary>
    public static async Task BuyAsync(IServiceProvider app, WebApplication server)
    {
        OfferAnnualPlan(server);
        server.Services.GetRequiredService<SubscriptionStore>().AddPaidPurchase("paid-token");
        CrossInAppBilling.SetCurrentForTests(new PaidStore());
        try
        {
            await app.GetRequiredService<IUserModel>().LoadDataAsync(CancellationToken.None);
            var upgrade = app.GetRequiredService<IUpgradeViewModel>();
            await upgrade.FetchPurchaseOptionsAsync();
            await upgrade.BuyPurchaseOption(Assert.Single(upgrade.PurchaseOptionViewModels));
            await app.GetRequiredService<IBffClient>().ClearPermissionsCacheAsync(new CorrelationVector(), CancellationToken.None);
            await app.GetRequiredService<IUserModel>().LoadDataAsync(CancellationToken.None);
        }
        finally
        {
            CrossInAppBilling.SetCurrentForTests(null);
        }
    }

    /// <summary>The test's own store: it sells every product, with purchase token "paid-token".</summary>
    private sealed class PaidStore : IInAppBilling
    {
        public string ReceiptData => null;

        public Task<bool> ConnectAsync(bool enablePendingPurchases = true) => Task.FromResult(true);

        public Task DisconnectAsync() => Task.CompletedTask;

        public Task<IEnumerable<InAppBillingProduct>> GetProductInfoAsync(ItemType itemType, params string[] productIds) =>
            Task.FromResult(productIds.Select(id => new InAppBillingProduct { ProductId = id, LocalizedPrice = "$79.99" }));

        public Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType, string obfuscatedAccountId = null, string obfuscatedProfileId = null, string subOfferToken = null) =>
            Task.FromResult(new InAppBillingPurchase { Id = "order-1", ProductId = productId, PurchaseToken = "paid-token", Signature = "signature", State = PurchaseState.Purchased });

        public Task<IEnumerable<(string Id, bool Success)>> FinalizePurchaseAsync(params string[] transactionIdentifier) =>
            Task.FromResult(transactionIdentifier.Select(t => (t, true)));
    }
}
