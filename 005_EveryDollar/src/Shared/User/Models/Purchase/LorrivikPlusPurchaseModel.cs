using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Shared.User.Services.Purchase;

namespace EveryDollar.Shared.User.Models.Purchase;

/// <inheritdoc cref="ILorrivikPlusPurchaseModel" />
public class LorrivikPlusPurchaseModel : ObservableObject, ILorrivikPlusPurchaseModel
{
    private readonly IPurchaseRepository purchaseRepository;
    private PurchaseOption purchaseOptionModel;

    public LorrivikPlusPurchaseModel(IPurchaseRepository purchaseRepository)
    {
        this.purchaseRepository = purchaseRepository;
    }

    public PurchaseOption PurchaseOptionModel
    {
        get => purchaseOptionModel;
        private set => SetProperty(ref purchaseOptionModel, value);
    }

    /// <summary>
    /// Pairs the first bundled-plan subscription with its store product; none found leaves the
    /// option unset.
    /// </summary>
    public async Task LoadAsync(CancellationToken cancellationToken = default)
    {
        var subscriptions = (await purchaseRepository.GetLorrivikPlusSubscriptionsAsync(cancellationToken)).ToList();
        var products = await purchaseRepository.GetInAppProductsAsync(subscriptions.Select(s => s.ProviderSubscriptionId));
        var option = products
            .Select(p => new PurchaseOption(p, subscriptions.FirstOrDefault(s => s.ProviderSubscriptionId == p.ProductId)))
            .FirstOrDefault(o => o.Subscription != null);
        if (option != null)
        {
            PurchaseOptionModel = option;
        }
    }

    public Task BuyPurchaseOptionAsync() =>
        purchaseRepository.BuyPurchaseOptionAsync(PurchaseOptionModel, CancellationToken.None);
}
