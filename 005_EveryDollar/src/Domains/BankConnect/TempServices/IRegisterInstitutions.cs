/*
 * Searches institutions by term, and registers or reconnects an institution by numeric ID, each
 * returning a string.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using EveryDollar.Domains.BankConnect.Models;

namespace EveryDollar.Domains.BankConnect.TempServices;

public interface IRegisterInstitutions
{
    Task<IEnumerable<Institution>> SearchAsync(string searchTerm);

    Task<string> RegisterInstitutionAsync(long institutionId);

    Task<string> ReconnectInstitutionAsync(long institutionId);
}
