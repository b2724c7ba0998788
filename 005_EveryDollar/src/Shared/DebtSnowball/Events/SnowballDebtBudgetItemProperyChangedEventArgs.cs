using System.ComponentModel;

namespace EveryDollar.Shared.DebtSnowball.Events;
/// <summary>
/// SnowballDebtBudgetItemPropertyChangedEventArgs EventArgs.
/// </summary>
public class SnowballDebtBudgetItemProperyChangedEventArgs : PropertyChangedEventArgs
{
    /// <summary>
    /// Initializes a new instance of the <see cref="SnowballDebtBudgetItemProperyChangedEventArgs"/> class.
    /// </summary>
    public SnowballDebtBudgetItemProperyChangedEventArgs(string propertyName, string debtExternalId) : base(propertyName)
    {
        // Identifies which debt changed, alongside the property name from the base class.
        DebtExternalId = debtExternalId;
    }

    /// <summary>
    /// Gets the DebtExternalId.
    /// </summary>
    public virtual string DebtExternalId { get; }
}
