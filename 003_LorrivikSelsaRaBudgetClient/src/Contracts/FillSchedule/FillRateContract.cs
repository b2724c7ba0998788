/*
 * Record for one rate of a fill schedule, linked to it by FillScheduleId, with an integer value,
 * an optional amount and its timestamps.
 */
using System;
using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.Budget.Client.Contracts.FillSchedule
{
    public record FillRateContract
    {
        /// <summary>
        /// The default! strings stay null when the JSON lacks the key.
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; init; } = default!;
        [JsonProperty("fillScheduleId")]
        public string FillScheduleId { get; init; } = default!;
        [JsonProperty("userId")]
        public string UserId { get; init; } = default!;
        [JsonProperty("value")]
        public int Value { get; init; }
        /// <summary>
        /// Stays null when absent, while Value falls back to 0.
        /// </summary>
        [JsonProperty("amount")]
        public decimal? Amount { get; init; }
        [JsonProperty("createdAt")]
        public DateTime CreatedAt { get; init; }
        [JsonProperty("modifiedAt")]
        public DateTime ModifiedAt { get; init; }
    }
}
