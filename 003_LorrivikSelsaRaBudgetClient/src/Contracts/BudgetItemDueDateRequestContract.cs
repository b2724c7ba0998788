/*
 * Request body for setting a due date, passed as a string.
 */
using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.Budget.Client.Contracts
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public record BudgetItemDueDateRequestContract
    {
        [JsonProperty("dueDate")]
        public string DueDate { get; init; }

        /// <summary>
        /// Nullable, so an unset value is left out rather than sent as false.
        /// </summary>
        [JsonProperty("recurring")]
        public bool? Recurring { get; init; }
    }
}
