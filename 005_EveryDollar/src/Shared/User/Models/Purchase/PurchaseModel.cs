using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common.User;
using EveryDollar.Domains.Subscription.Services;
using EveryDollar.Shared.User.Services.Purchase;

namespace EveryDollar.Shared.User.Models.Purchase;

/// <inheritdoc cref="IPurchaseModel" />
public class PurchaseModel : ObservableObject, IPurchaseModel
{
    private readonly IPurchaseRepository purchaseRepository;
    private readonly ISubscriptionRepository subscriptionRepository;
    private IEnumerable<PurchaseOption> purchaseOptions = Enumerable.Empty<PurchaseOption>();
    private bool isEligibleForTrial;

    public PurchaseModel(IPurchaseRepository purchaseRepository, ISubscriptionRepository subscriptionRepository)
    {
        this.purchaseRepository = purchaseRepository;
        this.subscriptionRepository = subscriptionRepository;
    }

    public IEnumerable<PurchaseOption> PurchaseOptions
    {
        get => purchaseOptions;
        private set => SetProperty(ref purchaseOptions, value);
    }

    public bool IsEligibleForTrial
    {
        get => isEligibleForTrial;
        private set => SetProperty(ref isEligibleForTrial, value);
    }

    public async Task FetchDefaultPurchaseOptionsAsync(CancellationToken cancellationToken) =>
        await SetPurchaseOptionsAsync((await purchaseRepository.FetchPurchaseOptionsAsync(cancellationToken)).ToList(), cancellationToken);

    public async Task FetchPurchaseOptionAsync(string productId, CancellationToken cancellationToken)
    {
        var options = await purchaseRepository.FetchPurchaseOptionsAsync(cancellationToken);
        await SetPurchaseOptionsAsync(options.Where(o => o.Product.ProductId == productId).ToList(), cancellationToken);
    }

    /// <summary>
    /// A purchase the store refuses throws; after a completed one the caller reloads the user,
    /// whose premium state the server reports.
    /// </summary>
    public Task BuyPurchaseOptionAsync(PurchaseOption purchaseOption, CancellationToken cancellationToken) =>
        purchaseRepository.BuyPurchaseOptionAsync(purchaseOption, cancellationToken);

    /// <summary>
    /// Eligibility is settled before the options are published, since views build their renewal
    /// text from it when the options arrive. No option to offer throws InvalidOperationException,
    /// which the upgrade pages show as their missing-subscription view.
    /// </summary>
    private async Task SetPurchaseOptionsAsync(List<PurchaseOption> options, CancellationToken cancellationToken)
    {
        if (options.Count == 0)
        {
            throw new InvalidOperationException("No purchase option is offered.");
        }

        var option = options.FirstOrDefault(o => o.Subscription != null);
        if (option != null)
        {
            var eligibility = await subscriptionRepository.GetTrialEligibilityAsync(
                option.Product.ProductId, option.Subscription.SubscriptionId, null, null, cancellationToken);
            IsEligibleForTrial = eligibility.IsSuccessful && eligibility.Data;
        }

        PurchaseOptions = options;
    }
}
