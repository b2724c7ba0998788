namespace EveryDollar.Domains.Budget.Models.BudgetItems;

/// <summary>
/// Debts get due dates and reminders through IDueDateBudgetItemModel, on top of the budget amounts.
/// </summary>
public interface IDebtBudgetItemModel : IDueDateBudgetItemModel
{
    /// <summary>
    /// The remaining amount left on the debt.
    /// </summary>
    decimal Balance { get; }

    /// <summary>
    /// Determines if the Balance of a Debt Item is equal to 0.
    /// </summary>
    bool IsPaidOff { get; }

    /// <summary>
    /// A suggested minimum monthly payment to make on the debt.
    /// </summary>
    decimal MinimumPayment { get; }
}
