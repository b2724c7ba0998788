/*
 * Pairs a nullable eligibility event with an asynchronous trigger method.
 */
namespace EveryDollar.Shared.SmartMoney;

public interface ISmartMoneyEligibilityService
{
    event EventHandler<EventArgs>? BecameEligibleForSmartMoney;
    Task TriggerEligibleEvent();
}
