/*
 * Carries error detail for an account or registration as a nullable code.
 */
namespace EveryDollar.Domains.BankConnect.ApiClient.Contracts;

public class AccountErrorContract
{
    public long? Code { get; init; }
    
}
