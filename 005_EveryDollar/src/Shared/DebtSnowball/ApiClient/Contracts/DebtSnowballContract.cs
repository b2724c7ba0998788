/*
 * Holds a debt snowball plan as the API reports it, with totals, payment budget, projected
 * debt-free date, a simulation error text and the list of debts.
 */
using System;
using System.Collections.Generic;

namespace EveryDollar.Shared.DebtSnowball.ApiClient.Contracts
{
    public class DebtSnowballContract
    {
        // Debt Snowball Object
        public string? SnowballExternalId { get; init; }
        public DateTime? DebtFreeDate { get; init; }
        /// <summary>
        /// Starts empty, so a payload without debts still gives an enumerable list.
        /// </summary>
        public List<DebtContract> Debts { get; init; } = new();
        public decimal? TotalInitialBalance { get; init; }
        public decimal? TotalCurrentBalance { get; init; }
        public decimal? TotalDebtPaid { get; init; }
        public decimal? TotalMinimumPayments { get; init; }
        public decimal? UpFrontPayment { get; init; }
        public decimal? MonthlyPayoffBudget { get; init; }
        public string? SimulationError { get; init; }
    }
}
