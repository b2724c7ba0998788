/*
 * Exposes the accounts repository through IAccountsModel. It keeps its own copy of the flattened
 * accounts and a count of institutions in error. Each is rebuilt whenever the matching repository
 * collection raises CollectionChanged.
 */
using System.Collections.Specialized;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Common.Accounts;
using System.Linq;

namespace EveryDollar.Domains.BankConnect.Models
{
    public class AccountsModelGlue : ObservableObject, IAccountsModel
    {
        private readonly IAccountsRepository accountsRepository;
        private readonly BatchObservableCollection<IAccount> accounts = new BatchObservableCollection<IAccount>();
        private int accountsInDistress;

        public AccountsModelGlue(IAccountsRepository accountsRepository)
        {
            this.accountsRepository = accountsRepository;
            // Seeds both values now, since the handlers below fire only on later changes.
            accounts.Reset(this.accountsRepository.FlattenedAccounts);
            AccountsInDistress = CalculateAccountsInDistress();
            this.accountsRepository.FlattenedAccounts.CollectionChanged += OnAccountsChanged;
            this.accountsRepository.AccountGroups.CollectionChanged += OnAccountGroupsChanged;
        }

        public IReadOnlyObservableCollection<IAccount> Accounts => accounts;

        public int AccountsInDistress
        {
            get => accountsInDistress;
            private set => SetProperty(ref accountsInDistress, value);
        }

        private int CalculateAccountsInDistress()
        {
            // Counts groups, not accounts, whose rolled-up status has a non-blank error message.
            // For example, two institutions, one holding an Error103 account, give 1.
            return accountsRepository.AccountGroups.Count(g => !string.IsNullOrWhiteSpace(g.Status.ErrorMessage));
        }

        private void OnAccountsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Any change, whatever its kind, replaces the whole copy rather than applying the
            // event's delta.
            accounts.Reset(accountsRepository.FlattenedAccounts);
        }

        private void OnAccountGroupsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            AccountsInDistress = CalculateAccountsInDistress();
        }
    }
}
