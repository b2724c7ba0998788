/*
 * Record for a fill schedule tied to one budget item and one budget. It keeps its interval as
 * plain text, its owning user, its rates and its timestamps.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.Budget.Client.Contracts.FillSchedule
{
    public record FillScheduleContract
    {
        [JsonProperty("id")]
        public string Id { get; init; } = default!;
        /// <summary>
        /// Unlike the string IDs, the budget item ID is a long, matching the long? Id on the fill
        /// plan item contract.
        /// </summary>
        [JsonProperty("budgetItemId")]
        public long BudgetItemId { get; init; }
        [JsonProperty("budgetId")]
        public string BudgetId { get; init; } = default!;
        [JsonProperty("userId")]
        public string UserId { get; init; } = default!;
        [JsonProperty("interval")]
        public string Interval { get; init; } = default!;
        /// <summary>
        /// Starts as an empty list, so a payload without "rates" leaves Rates empty rather than
        /// null.
        /// </summary>
        [JsonProperty("rates")]
        public List<FillRateContract> Rates { get; init; } = new();
        [JsonProperty("createdAt")]
        public DateTime CreatedAt { get; init; }
        [JsonProperty("modifiedAt")]
        public DateTime ModifiedAt { get; init; }
    }
}
