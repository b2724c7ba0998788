/*
 * Exposes the opt-in page URI and an asynchronous check of opt-in readiness.
 */
namespace EveryDollar.Shared.SmartMoney;

public interface IPersonalizedContentSmartMoneyDomainAdapter
{
    string SmartMoneyOptInPageUri { get; }
    
    Task<bool> IsReadyForSmartMoneyOptInAsync(CancellationToken cancellationToken = default);
}
