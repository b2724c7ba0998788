/*
 * Presents the repository's flattened accounts as FlattenedAccountViewModel items and combines
 * repository and institution-sync state into bindable flags. The item list is rebuilt whenever
 * either repository collection changes. Repository property changes are re-raised under the same
 * names. RefreshAccountsAsync re-fetches accounts and retries until the relevant group is no
 * longer processing, then clears the connecting state on institutionSync.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.BankConnect.Models;
using EveryDollar.Domains.BankConnect.Sync;

namespace EveryDollar.Domains.BankConnect.ViewModels;

public class AccountsViewModel : ObservableObject
{
    private const string ForbiddenIdPrefix = "fn";
    /// <summary>
    /// refreshTry starts at 1 and stops once it reaches this value, so one call chain makes at most
    /// 10 repository refreshes.
    /// </summary>
    private const int MaxRetry = 10;

    private readonly IAccountsRepository accountsRepository;
    private readonly IInstitutionSync institutionSync;

    private bool isRefreshing;

    private bool isReconnectingBank;

    private IEnumerable<FlattenedAccountViewModel> flattenedAccountViewModels;

    public AccountsViewModel(IAccountsRepository accountsRepository, IInstitutionSync institutionSync)
    {
        this.accountsRepository = accountsRepository;
        this.institutionSync = institutionSync;

        // ToList builds each account's view model once, and it is kept until the next collection
        // change replaces the whole list.
        this.flattenedAccountViewModels = this.accountsRepository.FlattenedAccounts
            .Select(account => new FlattenedAccountViewModel(account, institutionSync, this.accountsRepository)).ToList();

        this.accountsRepository.AccountGroups.CollectionChanged += this.OnAccountGroupsCollectionChanged;
        this.accountsRepository.FlattenedAccounts.CollectionChanged += this.OnAccountGroupsCollectionChanged;

        // A repository property name that matches one here, such as HasBankConnect, refreshes
        // bindings through this forwarding.
        this.accountsRepository.PropertyChanged += (_, args) => this.OnPropertyChanged(args.PropertyName);
        this.institutionSync.PropertyChanged += this.OnInstitutionSyncPropertyChanged;
    }

    public IEnumerable<FlattenedAccountViewModel> FlattenedAccountViewModels
    {
        get => this.flattenedAccountViewModels;
        private set => SetProperty(ref this.flattenedAccountViewModels, value);
    }

    /// <summary>
    /// False while an institution is connecting, even if the repository reports a connection.
    /// </summary>
    public bool Connected => this.accountsRepository.Connected && !this.institutionSync.IsConnectingAccount;

    public bool HasBankConnect => this.accountsRepository.HasBankConnect;

    public bool IsReconnectingBank
    {
        get => this.isReconnectingBank;
        set
        {
            if (SetProperty(ref this.isReconnectingBank, value))
            {
                OnPropertyChanged(nameof(this.IsLoadingAccounts));
            }
        }
    }

    public bool IsConnectingAccount => this.institutionSync.IsConnectingAccount;

    public string ConnectingInstitutionName => this.institutionSync.ConnectingInstitutionName ?? string.Empty;

    public bool AccountsEmptyNotConnecting => !this.institutionSync.IsConnectingAccount && !this.FlattenedAccountViewModels.Any();

    public bool IsLoadingAccounts => this.institutionSync.IsRemovingAccount || this.IsReconnectingBank;

    public int BrokenBankConnectionCount => this.accountsRepository.AccountGroups.Count(g => !string.IsNullOrWhiteSpace(g.Status.ErrorMessage));

    public bool IsRefreshing
    {
        get => this.isRefreshing;
        set => SetProperty(ref this.isRefreshing, value);
    }

    public async Task RefreshAccountsAsync(int refreshTry = 1)
    {
        await this.accountsRepository.RefreshAccountsAsync();
        // Stops at the retry limit or when any group id contains "fn". In both cases the
        // connecting state is cleared at once, with no delay.
        if (refreshTry >= MaxRetry || this.accountsRepository.AccountGroups.Any(g => g.Id.Contains(ForbiddenIdPrefix)))
        {
            this.institutionSync.IsConnectingAccount = false;
            this.institutionSync.ConnectingInstitutionId = null;
            return;
        }

        // While an institution is connecting, this matches the group whose id equals that id as a
        // string, so 42 matches "42". Otherwise it takes the first group that is not processing.
        var accountGroup = this.accountsRepository.AccountGroups.FirstOrDefault(g =>
        {
            if (this.institutionSync.ConnectingInstitutionId != null)
            {
                return g.Id.Equals(this.institutionSync.ConnectingInstitutionId.ToString());
            }

            return !g.IsProcessing;
        });
        // Retries when no group matched or the match is still processing. Only a connecting
        // institution adds the one-second pause. After the nested call returns, the two lines
        // below run again on state it has already cleared.
        if (accountGroup is not { IsProcessing: false })
        {
            if (this.institutionSync.ConnectingInstitutionId != null)
            {
                await Task.Delay(1000);
            }

            await this.RefreshAccountsAsync(refreshTry + 1);
        }

        this.institutionSync.IsConnectingAccount = false;
        this.institutionSync.ConnectingInstitutionId = null;
    }

    internal void OnAccountGroupsCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        // Recreates every item view model instead of applying the change incrementally, then
        // re-notifies the derived count and empty flag.
        this.FlattenedAccountViewModels = this.accountsRepository.FlattenedAccounts
            .Select(account => new FlattenedAccountViewModel(account, this.institutionSync, this.accountsRepository)).ToList();
        OnPropertyChanged(nameof(this.BrokenBankConnectionCount));
        OnPropertyChanged(nameof(this.AccountsEmptyNotConnecting));
    }

    private void OnInstitutionSyncPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IInstitutionSync.ConnectingInstitutionName))
        {
            OnPropertyChanged(nameof(this.ConnectingInstitutionName));
        }

        if (e.PropertyName == nameof(IInstitutionSync.IsConnectingAccount))
        {
            OnPropertyChanged(nameof(this.AccountsEmptyNotConnecting));
            OnPropertyChanged(nameof(this.IsConnectingAccount));
            OnPropertyChanged(nameof(this.Connected));
        }

        if (e.PropertyName == nameof(IInstitutionSync.IsRemovingAccount))
        {
            OnPropertyChanged(nameof(this.IsLoadingAccounts));
        }
    }
}
