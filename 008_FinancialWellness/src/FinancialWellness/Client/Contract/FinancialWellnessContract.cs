/*
 * Maps the service's is_active_smartdollar_user JSON field onto a boolean.
 */
using Newtonsoft.Json;

namespace FinancialWellness.Client.Contract
{
	public class FinancialWellnessContract
	{
        [JsonProperty("is_active_smartdollar_user")]
        public bool IsSmartdollar { get; init; } 
    }
}
