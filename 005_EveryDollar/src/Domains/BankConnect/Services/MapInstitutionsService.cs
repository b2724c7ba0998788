/*
 * Maps institution contracts from the bank-connect API to Institution models by copying Id, Name
 * and Status. It also pulls the link URL out of a link contract.
 */
using EveryDollar.Domains.BankConnect.ApiClient.Contracts;
using EveryDollar.Domains.BankConnect.Models;
using System.Collections.Generic;
using System.Linq;

namespace EveryDollar.Domains.BankConnect.Services;
internal class MapInstitutionsService : IMapInstitutions
{
    public string MapInstitutionLinkFromContract(InstitutionLinkContract linkContract)
    {
        return linkContract.LinkUrl;
    }

    IEnumerable<Institution> IMapInstitutions.MapInstitutionsFromContract(List<InstitutionContract> institutionsContract)
    {
        // Select defers the work, so institutions are built anew each time the returned sequence
        // is enumerated.
        return institutionsContract.Select(MapInstitutionFromContract);
    }

    private static Institution MapInstitutionFromContract(InstitutionContract institutionContract)
    {
        return new Institution
        {
            Id = institutionContract.Id,
            Name = institutionContract.Name,
            Status = institutionContract.Status,
        };
    }
}
