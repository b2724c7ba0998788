/*
 * Converts registration contracts from the bank-connect API into AccountGroup models, with one
 * group per registration and one Account per contained account contract. Mapping is lazy: LINQ
 * Select defers the work until the result is enumerated, and each enumeration builds new groups
 * and accounts. Every Account is constructed with the injected IToggleAccountSync, and vendor
 * error codes are translated into AccountStatus values.
 */
using EveryDollar.Common;
using EveryDollar.Domains.BankConnect.ApiClient.Contracts;
using EveryDollar.Domains.BankConnect.Models;
using EveryDollar.Domains.BankConnect.TempServices;
using System.Collections.Generic;
using System.Linq;

namespace EveryDollar.Domains.BankConnect.Services;
internal class MapAccountsService : IMapAccounts
{
    private readonly IToggleAccountSync toggleAccountSyncService;

    public MapAccountsService(IToggleAccountSync toggleAccountSyncService)
    {
        this.toggleAccountSyncService = toggleAccountSyncService;
    }

    public IEnumerable<AccountGroup> MapRegistrationsFromContract(List<RegistrationContract> registrationsContract)
    {
        return registrationsContract.Select(MapAccountGroupFromContract);
    }

    private AccountGroup MapAccountGroupFromContract(RegistrationContract registrationContract)
    {
        // IsProcessing is true only when Status equals "PROCESSING" exactly, because == on strings
        // is a case-sensitive ordinal comparison.
        var accounts = new AccountGroup
        {
            Name = registrationContract.Name,
            Id = registrationContract.Id,
            IsProcessing = registrationContract.Status == "PROCESSING"
        };

        accounts.AddRange(MapAccountsFromContract(registrationContract));

        return accounts;
    }

    private IEnumerable<Account> MapAccountsFromContract(RegistrationContract registrationContract)
    {
        return registrationContract.Accounts.Select(MapAccountFromContract);
    }

    private Account MapAccountFromContract(AccountContract accountContract)
    {
        // A missing balance stays null rather than becoming zero; a present one is converted from
        // cents to dollars.
        decimal? balance = accountContract.Balance.HasValue ? CurrencyHelper.ConvertCentsToDollars(accountContract.Balance.Value) : null;

        // BalanceDate and SuccessfulSynchronizationDate both come from LastSuccessAt. A null Error
        // is treated as code 0, which maps to AccountStatus.Ok.
        var account = new Account(toggleAccountSyncService)
        {
            Id = accountContract.Id,
            VendorId = accountContract.VendorId,
            Balance = balance,
            BalanceDate = accountContract.LastSuccessAt,
            SuccessfulSynchronizationDate = accountContract.LastSuccessAt,
            Name = accountContract.Name,
            Sync = accountContract.Sync,
            Status = LookupAccountStatus(accountContract.Error?.Code ?? 0),
        };

        // A Last4 of "1234" becomes "*1234"; a null or empty Last4 yields an empty string rather
        // than a lone asterisk.
        account.Last4 = string.IsNullOrEmpty(accountContract.Last4)
            ? string.Empty
            : $"*{accountContract.Last4}";

        return account;
    }

    private static AccountStatus LookupAccountStatus(long? vendorStatusCode)
    {
        // Listed codes map to their named statuses, and any other code, such as 500, becomes
        // UnexpectedError(500). MapAccountFromContract never passes null, because it substitutes 0
        // first.
        return vendorStatusCode switch
        {
            0 => AccountStatus.Ok,
            102 => AccountStatus.Error102,
            103 => AccountStatus.Error103,
            106 => AccountStatus.Error106,
            108 => AccountStatus.Error108,
            109 => AccountStatus.Error109,
            169 => AccountStatus.Error169,
            185 => AccountStatus.Error185,
            187 => AccountStatus.Error187,
            324 => AccountStatus.Error324,
            325 => AccountStatus.Error325,
            404 => AccountStatus.Error404,
            900 => AccountStatus.Error900,
            901 => AccountStatus.Error901,
            903 => AccountStatus.Error903,
            913 => AccountStatus.Error913,
            914 => AccountStatus.Error914,
            924 => AccountStatus.Error924,
            940 => AccountStatus.Error940,
            945 => AccountStatus.Error945,
            946 => AccountStatus.Error946,
            947 => AccountStatus.Error947,
            948 => AccountStatus.Error948,
            _ => AccountStatus.UnexpectedError(vendorStatusCode.GetValueOrDefault()),
        };
    }
}
