/*
 * Maps one institution search result. Id and ProviderId are non-nullable, so they read as 0 when
 * the key is missing.
 */
namespace Lorrivik.SelsaRa.MobileBff.Client.Contracts
{
	using Newtonsoft.Json;
	public class InstitutionContract
	{
		[JsonProperty("id")]
		public long Id { get; init; }

		[JsonProperty("name")]
		public string? Name { get; init; }

		[JsonProperty("key")]
		public string? Key { get; init; }

		/// <summary>
		/// The JSON key "recommended" maps to IsRecommended, which is false when absent.
		/// </summary>
		[JsonProperty("recommended")]
		public bool IsRecommended { get; init; }

		[JsonProperty("providerId")]
		public long ProviderId { get; init; }

		[JsonProperty("status")]
		public string? Status { get; init; }
	}
}
