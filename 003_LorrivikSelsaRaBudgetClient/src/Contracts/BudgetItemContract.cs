/*
 * Maps one budget item to and from JSON through Newtonsoft.Json, with plain, fund and debt fields
 * all in one record whose init-only properties are set at construction or by the deserializer.
 * Each wire name comes from its JsonProperty attribute rather than the C# name, and several
 * differ: GroupId is budgetGroupId and PlannedAmount is amountBudgeted.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.Budget.Client.Contracts
{
    /// <summary>
    /// Null properties are left out when serializing, but value-typed ones such as Id, the bools
    /// and the non-nullable decimals are always written, as 0 or false when unset, and read back as
    /// those defaults when the key is missing.
    /// </summary>
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public record BudgetItemContract
    {
        [JsonProperty("id")]
        public long Id { get; init; }

        [JsonProperty("budgetId")]
        public string BudgetId { get; init; }

        [JsonProperty("budgetGroupId")]
        public long GroupId { get; init; }

        [JsonProperty("persistentId")]
        public string PersistentId { get; init; }

        [JsonProperty("snowballExternalId")]
        public string SnowballExternalId { get; init; }

        [JsonProperty("debtExternalId")]
        public string DebtExternalId { get; init; }

        [JsonProperty("dueDate")]
        public DueDateContract DueDate { get; init; }

        [JsonProperty("goal")]
        public GoalContract Goal { get; init; }

        [JsonProperty("type")]
        public BudgetItemType Type { get; init; }

        [JsonProperty("label")]
        public string Label { get; init; }

        [JsonProperty("note")]
        public string Note { get; init; }

        [JsonProperty("outdatedBalance")]
        public bool OutdatedBalance { get; init; }

        [JsonProperty("isFavorite")]
        public bool IsFavorite { get; init; }

        [JsonProperty("amountBudgeted")]
        public decimal PlannedAmount { get; init; }

        [JsonProperty("startingBalance")]
        public decimal BudgetStartingBalance { get; init; }

        [JsonProperty("targetAmount")]
        public decimal FundTargetAmount { get; init; }

        [JsonProperty("originalStartingBalance")]
        public decimal OriginalStartingBalance { get; init; }

        [JsonProperty("minimumPayment")]
        public decimal MinimumPayment { get; init; }

        /// <summary>
        /// Nullable, so an absent rate stays null and is left out on output, whereas MinimumPayment
        /// would be written as 0.
        /// </summary>
        [JsonProperty("interestRate")]
        public decimal? DebtInterestRate { get; init; }

        [JsonProperty("debtBalance")]
        public decimal? DebtBalance { get; init; }

        /// <summary>
        /// Bound to the key debtTypeExternalId, so the JSON must carry that key for this enum to be
        /// filled.
        /// </summary>
        [JsonProperty("debtTypeExternalId")]
        public DebtType DebtType { get; init; }

        /// <summary>
        /// Snowball debts only: the simulated payoff date; null when not paid off in the plan.
        /// </summary>
        [JsonProperty("payoffDate")]
        public DateTime? PayoffDate { get; init; }

        /// <summary>
        /// Snowball debts only: the payment the snowball recommends this month.
        /// </summary>
        [JsonProperty("recommendedPayment")]
        public decimal? RecommendedPayment { get; init; }

        /// <summary>
        /// A null list is left out when serializing, while an empty list is written as [].
        /// </summary>
        [JsonProperty("allocations")]
        public List<AllocationContract> Allocations { get; init; }
    }
}
