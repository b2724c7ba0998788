namespace EveryDollar.Shared.DebtSnowball.Models;
/// <summary>
/// Debt Snowball Model.
/// </summary>
public class DebtSnowball
{
    /// <summary>
    /// Gets the DebtFreeDate.
    /// </summary>
    public DateTime? DebtFreeDate { get; init; }

    /// <summary>
    /// Gets the TotalInitialBalance.
    /// </summary>
    public decimal TotalInitialBalance { get; init; }

    /// <summary>
    /// Gets the TotalCurrentBalance.
    /// </summary>
    public decimal TotalCurrentBalance { get; init; }

    /// <summary>
    /// Gets the TotalDebtPaid.
    /// </summary>
    public decimal TotalDebtPaid { get; init; }

    /// <summary>
    /// Gets the TotalMinimumPayments.
    /// </summary>
    public decimal TotalMinimumPayments { get; init; }

    /// <summary>
    /// Gets the UpFrontPayment.
    /// </summary>
    public decimal UpFrontPayment { get; init; }

    /// <summary>
    /// Gets the MonthlyPayoffBudget.
    /// </summary>
    public decimal MonthlyPayoffBudget { get; init; }

    /// <summary>
    /// Gets the SimulationError.
    /// </summary>
    public string? SimulationError { get; init; }

    /// <summary>
    /// Gets the MonthlyExtraPayment.
    /// </summary>
    public decimal MonthlyExtraPayment => MonthlyPayoffBudget - TotalMinimumPayments;

    /// <summary>
    /// Gets the list of debts.
    /// </summary>
    public List<Debt> Debts { get; init; } = new();
}
