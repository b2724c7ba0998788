/*
 * Change-notifying model that exposes purchase options and trial eligibility, fetches either the
 * default options or a single option by product id, and buys a chosen option.
 */
using System.ComponentModel;

namespace EveryDollar.Shared.User.Models.Purchase;

public interface IPurchaseModel : INotifyPropertyChanged
{
    IEnumerable<PurchaseOption> PurchaseOptions { get; }
    bool IsEligibleForTrial { get; }
    
    Task FetchDefaultPurchaseOptionsAsync(CancellationToken cancellationToken);
    
    Task FetchPurchaseOptionAsync(string productId, CancellationToken cancellationToken);
    
    Task BuyPurchaseOptionAsync(PurchaseOption purchaseOption, CancellationToken cancellationToken);
}
