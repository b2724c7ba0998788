/*
 * Holds one debt as the debt snowball API reports it, covering balances, payments, interest rate,
 * payoff date, closed state and sort order. Every property is nullable and init-only, so absent
 * fields stay null and values are set only at creation.
 */
using System;
using Newtonsoft.Json;

namespace EveryDollar.Shared.DebtSnowball.ApiClient.Contracts
{
    public class DebtContract
    {
        // Debt Object
        public string? DebtExternalId { get; init; }
        public string? Name { get; init; }
        public DebtTypeContract? DebtType { get; init; }
        public decimal? InitialBalance { get; init; }
        public decimal? CurrentBalance { get; init; }
        public decimal? AmountPaid { get; init; }
        public decimal? MinimumPayment { get; init; }
        public decimal? RecommendedPayment { get; init; }
        public decimal? InterestRate { get; init; }
        public DateTime? DebtPayoffDate { get; init; }
        public bool? DebtClosed { get; init; }
        public int? SortOrder { get; init; }
    }
}
