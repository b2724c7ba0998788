/*
 * Contract with one call that refreshes the customer, returning nothing.
 */
using System.Threading.Tasks;

namespace EveryDollar.Domains.BankConnect.TempServices;

public interface IBankConnectService
{
    Task RefreshCustomer();
}
