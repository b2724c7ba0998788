/*
 * Maps one bank account in backend JSON to a contract with init-only properties, through explicit
 * JsonProperty names. Besides being read from responses, it is also sent back as the PATCH body by
 * BffClient.PatchAccountAsync.
 */
namespace Lorrivik.SelsaRa.MobileBff.Client.Contracts
{
	using Newtonsoft.Json;
	using System;

	public class AccountContract
	{
		[JsonProperty("id")]
		public string? Id { get; init; }

		[JsonProperty("name")]
		public string? Name { get; init; }

		[JsonProperty("last4")]
		public string? Last4 { get; init; }

		[JsonProperty("balance")]
		public long? Balance { get; init; }

		[JsonProperty("vendorId")]
		public string? VendorId { get; init; }

		/// <summary>
		/// The JSON key "deletable" is mapped onto the property named Deletabled.
		/// </summary>
		[JsonProperty("deletable")]
		public bool Deletabled { get; init; }

		[JsonProperty("syncEnabled")]
		public bool SyncEnabled { get; init; }

		[JsonProperty("sync")]
		public bool Sync { get; init; }

		[JsonProperty("lastAttemptAt")]
		public DateTime? LastAttemptAt { get; init; }

		[JsonProperty("lastSuccessAt")]
		public DateTime? LastSuccessAt { get; init; }

		/// <summary>
		/// A public field rather than a property; Newtonsoft.Json still reads and writes it under
		/// the "accountError" key.
		/// </summary>
		[JsonProperty("accountError")]
		public AccountErrorContract? Error;
	}
}
