/*
 * Observable account state for bank connection: connection flags, account groups and a flattened
 * account list in batch-observable collections, refresh and group removal, and per-institution
 * last-update times.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using EveryDollar.Common;

namespace EveryDollar.Domains.BankConnect.Models;

public interface IAccountsRepository : INotifyPropertyChanged
{
    bool Connected { get; }

    bool HasBankConnect { get; }

    BatchObservableCollection<AccountGroup> AccountGroups { get; }

    BatchObservableCollection<FlattenedAccount> FlattenedAccounts { get; }

    Task RefreshAccountsAsync();

    Task RemoveAccountGroup(AccountGroup accountGroup);

    DateTime? InstitutionLastUpdatedAt(string institutionId);
}
