/*
 * Carries the nullable numeric error code nested in account and registration payloads.
 */
namespace Lorrivik.SelsaRa.MobileBff.Client.Contracts
{
	public class AccountErrorContract
	{
		public long? Code { get; init; }
	}
}
