/*
 * Observable state for connecting institutions: settable connecting and removing flags, the
 * connecting institution's ID and name, registration, and reconnecting by account group or single
 * account.
 */
using System.ComponentModel;
using System.Threading.Tasks;
using EveryDollar.Domains.BankConnect.Models;

namespace EveryDollar.Domains.BankConnect.Sync;

public interface IInstitutionSync : INotifyPropertyChanged
{
    bool IsConnectingAccount { get; set; }

    bool IsRemovingAccount { get; set; }

    long? ConnectingInstitutionId { get; set; }

    string ConnectingInstitutionName { get; set; }

    Task RegisterInstitutionAsync(Institution institution);

    Task ReconnectAsync(AccountGroup accountGroup);

    Task ReconnectAsync(FlattenedAccount account);
}
