using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.Budget.Client.Contracts
{
	/// <summary>
	/// This is the bufferAmount object
	/// </summary>
	public class BufferContract
	{
		/// <summary>
		/// Gets or sets the bufferAmount
		/// </summary>
		[JsonProperty("bufferAmount")]
		public decimal BufferAmount { get; set; }

		/// <summary>
		/// Gets or sets the budgetId
		/// </summary>
		[JsonProperty("budgetId")]
		public string BudgetId { get; set; } = string.Empty;
	}
}
