/*
 * Wraps the URL from the connect and fix endpoints; it stays empty when the "link" key is missing.
 */
namespace Lorrivik.SelsaRa.MobileBff.Client.Contracts
{
	using Newtonsoft.Json;
	public class InstitutionLinkContract
	{
		[JsonProperty("link")]
		public string LinkUrl { get; init; } = string.Empty;
	}
}
