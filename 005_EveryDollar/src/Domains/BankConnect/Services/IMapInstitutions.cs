/*
 * Maps institution contracts into Institution models, and reduces an institution link contract to
 * a single string.
 */
using System.Collections.Generic;
using EveryDollar.Domains.BankConnect.ApiClient.Contracts;
using EveryDollar.Domains.BankConnect.Models;

namespace EveryDollar.Domains.BankConnect.Services;

public interface IMapInstitutions
{
    IEnumerable<Institution> MapInstitutionsFromContract(List<InstitutionContract> resultData);

    string MapInstitutionLinkFromContract(InstitutionLinkContract linkContract);
}
