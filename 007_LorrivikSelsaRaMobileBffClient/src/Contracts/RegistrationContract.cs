/*
 * Maps one registration with its nested accounts and error. Accounts and Error are public fields,
 * which Newtonsoft.Json fills like properties, and they stay null when their keys are absent.
 */
namespace Lorrivik.SelsaRa.MobileBff.Client.Contracts
{
	using Newtonsoft.Json;
	using System.Collections.Generic;

	public class RegistrationContract
	{
		[JsonProperty("id")]
		public string? Id { get; init; }

		[JsonProperty("name")]
		public string? Name { get; init; }

		[JsonProperty("status")]
		public string? Status { get; init; }

		[JsonProperty("inFixConnectionState")]
		public bool InFixConnectionState { get; init; }

		[JsonProperty("deletable")]
		public bool Deletable { get; init; }

		[JsonProperty("accounts")]
		public List<AccountContract>? Accounts;

		[JsonProperty("error")]
		public AccountErrorContract? Error;
	}
}
