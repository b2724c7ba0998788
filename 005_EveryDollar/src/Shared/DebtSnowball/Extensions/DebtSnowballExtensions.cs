/*
 * Maps API contracts into the init-only debt snowball models, turning each absent numeric, flag or
 * text field into zero, false or an empty string so the models hold no nulls there. The public
 * ToModel builds the snowball and maps each debt through the private overload, which also derives
 * a payoff fraction from the raw paid and initial amounts.
 */
using EveryDollar.Shared.DebtSnowball.ApiClient.Contracts;
using EveryDollar.Shared.DebtSnowball.Models;

namespace EveryDollar.Shared.DebtSnowball.Extensions;

/// <summary>
/// Extensions for DebtSnowball objects.
/// </summary>
public static class DebtSnowballExtensions
{
    /// <summary>
    /// Convert to a DebtSnowball model.
    /// </summary>
    public static Models.DebtSnowball ToModel(this DebtSnowballContract contract) =>
        new()
        {
            DebtFreeDate = contract.DebtFreeDate,
            TotalInitialBalance = contract.TotalInitialBalance ?? 0m,
            TotalCurrentBalance = contract.TotalCurrentBalance ?? 0m,
            TotalDebtPaid = contract.TotalDebtPaid ?? 0m,
            TotalMinimumPayments = contract.TotalMinimumPayments ?? 0m,
            UpFrontPayment = contract.UpFrontPayment ?? 0m,
            MonthlyPayoffBudget = contract.MonthlyPayoffBudget ?? 0m,
            SimulationError = contract.SimulationError,
            Debts = contract.Debts.Select(d => d.ToModel()).ToList()
        };

    /// <summary>
    /// The debt type goes through DebtTypeExtensions.ToModel, so an absent or unrecognised contract
    /// type becomes Other.
    /// </summary>
    private static Debt ToModel(this DebtContract contract) =>
        new()
        {
            DebtExternalId = contract.DebtExternalId ?? string.Empty,
            Name = contract.Name ?? string.Empty,
            DebtType = contract.DebtType.ToModel(),
            InitialBalance = contract.InitialBalance ?? 0m,
            CurrentBalance = contract.CurrentBalance ?? 0m,
            AmountPaid = contract.AmountPaid ?? 0m,
            MinimumPayment = contract.MinimumPayment ?? 0m,
            RecommendedPayment = contract.RecommendedPayment ?? 0m,
            DebtPayoffDate = contract.DebtPayoffDate,
            InterestRate = contract.InterestRate ?? 0m,
            IsDebtClosed = contract.DebtClosed ?? false,
            SortOrder = contract.SortOrder ?? 0,
            PayoffProgress = ComputePayoffProgress(contract.AmountPaid, contract.InitialBalance)
        };

    private static double ComputePayoffProgress(decimal? amountPaid, decimal? initialBalance)
    {
        // A missing initial balance, a zero initial balance or a missing paid amount gives 0,
        // which also keeps the division below from dividing by zero.
        if (!initialBalance.HasValue || initialBalance.Value == 0m || !amountPaid.HasValue)
        {
            return 0d;
        }

        var progress = (double)amountPaid.Value / (double)initialBalance.Value;
        // The ratio is capped at 1: paid 250 of 1000 gives 0.25, while paid 1200 of 1000 gives 1.2
        // and is returned as 1.
        return Math.Min(progress, 1d);
    }
}
