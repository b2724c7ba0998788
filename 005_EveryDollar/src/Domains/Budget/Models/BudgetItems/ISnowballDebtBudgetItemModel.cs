using System;
using System.Threading;
using System.Threading.Tasks;

namespace EveryDollar.Domains.Budget.Models.BudgetItems;

/// <summary>
/// Combines budget debt fields with snowball state, e.g. OriginalBalance 5000 and Balance 3200 give
/// PaidOffAmount 1800.
/// </summary>
public interface ISnowballDebtBudgetItemModel : IDebtBudgetItemModel, IStatefullSnowballDebtBudgetItem
{
    /// <summary>
    /// A plain EventHandler with no payload, so handlers must re-read the item's state.
    /// </summary>
    event EventHandler SnowballInvalidated;

    /// <summary>
    /// This is the interoperable ID we use to eventually replace <see cref="IStatefullSnowballDebtBudgetItem.DebtExternalId"/>
    /// integration between Budget and Debt Snowball.
    /// </summary>
    string SnowballExternalId { get; }

    /// <summary>
    /// Ten debt types with no member for "unknown", so Other covers the rest.
    /// </summary>
    DebtType DebtType { get; }

    /// <summary>
    /// Indicates if a Debt item has an extra amount added to the base debt amount.
    /// </summary>
    bool HasExtraPayment { get; }

    /// <summary>
    /// Determines if the current debt's planned amount has been changed since the last recorded sync,
    /// with Snowball, for the same month as the current planned debt amount.
    /// This boolean is _not_ for updating financial data, e.g. balance/interest-rate changes. This
    /// boolean is _only_ for detecting when we need to sync snowball/re-gen plan to update due dates
    /// associated with a planned amount change. We recommend having certain operations that update
    /// planned amount utilize this.
    /// </summary>
    bool IsOutdatedBalance { get; }

    /// <summary>
    /// If false and Profile Connected, the budget has been archived. If false and not Profile Connected, it has been deleted.
    /// </summary>
    bool IsActive { get; }

    /// <summary>
    /// The annual interest rate for the debt (a 4.25% rate will be represented as 0.0425 instead of 4.25).
    /// </summary>
    decimal InterestRate { get; }

    /// <summary>
    /// The amount of the debt at the time the item is migrated to the plan service.
    /// </summary>
    decimal OriginalBalance { get; }

    /// <summary>
    /// The difference between the original balance and the latest balance.
    /// </summary>
    decimal PaidOffAmount { get; }

    /// <summary>
    /// The date the debt is to be paid off in its entirety according to Lorrivik's recommended repayment plan. May
    /// be null if no recommended plan has been created yet.
    /// </summary>
    DateTime? PayoffDate { get; }

    /// <summary>
    /// The amount Lorrivik recommends that the customer pay on this debt for the current month according to Snowball. This
    /// will be non-null only once the debt has been migrated to Plan and a recommended repayment plan has been created.
    /// </summary>
    decimal? RecommendedPayment { get; }

    /// <summary>
    /// A double, while the amounts above are decimal; convert before comparing them.
    /// </summary>
    double PayoffProgress { get; }

    /// <summary>
    /// Async counterpart of SetSnowballState, taking the same SnowballDebtBudgetItem type.
    /// </summary>
    Task SaveDebtAsync(SnowballDebtBudgetItem toBeSaved, CancellationToken cancellationToken);
}
