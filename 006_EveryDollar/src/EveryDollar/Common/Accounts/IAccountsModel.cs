/*
 * Exposes the accounts as a read-only observable collection and a count of accounts in distress,
 * both watchable through property-change notifications.
 */
using System.ComponentModel;

namespace EveryDollar.Common.Accounts;

public interface IAccountsModel : INotifyPropertyChanged
{
    IReadOnlyObservableCollection<IAccount> Accounts { get; }
    int AccountsInDistress { get; }
}
