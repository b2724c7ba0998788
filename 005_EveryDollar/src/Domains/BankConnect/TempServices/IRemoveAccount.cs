/*
 * Contract that deregisters an institution identified by its numeric ID.
 */
using System.Threading.Tasks;

namespace EveryDollar.Domains.BankConnect.TempServices;

public interface IRemoveAccount
{
    Task DeregisterInstitution(long institutionId);
}
