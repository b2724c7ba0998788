/*
 * Maps a list of API registration contracts into AccountGroup models.
 */
using System.Collections.Generic;
using EveryDollar.Domains.BankConnect.ApiClient.Contracts;
using EveryDollar.Domains.BankConnect.Models;

namespace EveryDollar.Domains.BankConnect.Services;

public interface IMapAccounts
{
    IEnumerable<AccountGroup> MapRegistrationsFromContract(List<RegistrationContract> registrationsContract);
}
