/*
 * Keeps the transactions list header's flags in step with the transactions, the accounts and the
 * app features. Collection changes recompute HasTransactions or the account fields. Property
 * changes re-raise the computed IsAnyTransactionAvailableForView or IsAdEnabled. Dispose removes
 * all four subscriptions.
 */
using System.Collections.Specialized;
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Common.Accounts;
using EveryDollar.Domains.Transactions.Models;

namespace EveryDollar.Domains.Transactions.ViewModels;

public sealed class TransactionsListHeaderViewModel : ObservableObject, IDisposable
{
    private readonly ITransactionsModel transactionsModel;
    private readonly IAccountsModel accountsModel;
    private readonly IAppFeatures appFeatures;
    private bool showConnectedAccountInfo;
    private bool hasTransactions;
    private DateTime? lastUpdatedDate;

    public TransactionsListHeaderViewModel(
        ITransactionsModel transactionsModel,
        IAccountsModel accountsModel,
        IAppFeatures appFeatures)
    {
        // Each field is assigned before its update method runs, because those methods read the
        // field.
        this.transactionsModel = transactionsModel;
        UpdateTransactionData();
        this.transactionsModel.PropertyChanged += OnTransactionsModelPropertyChanged;
        this.transactionsModel.Transactions.CollectionChanged += OnTransactionsCollectionChanged;

        this.accountsModel = accountsModel;
        UpdateAccountData();
        this.accountsModel.Accounts.CollectionChanged += OnAccountsCollectionChanged;

        this.appFeatures = appFeatures;
        this.appFeatures.PropertyChanged += OnAdsEnabledChanged;
    }

    public bool ShowConnectedAccountInfo
    {
        get => showConnectedAccountInfo;
        set => SetProperty(ref showConnectedAccountInfo, value);
    }

    public bool HasTransactions
    {
        get => hasTransactions;
        private set => SetProperty(ref hasTransactions, value);
    }

    public DateTime? LastUpdatedDate
    {
        get => lastUpdatedDate;
        private set => SetProperty(ref lastUpdatedDate, value);
    }

    public bool IsAdEnabled => appFeatures.IsAdsEnabled;

    /// <summary>
    /// Computed on read. OnTransactionsModelPropertyChanged raises it when either underlying flag
    /// or the Transactions property changes.
    /// </summary>
    public bool IsAnyTransactionAvailableForView =>
        transactionsModel.IsAnyTransactionUntracked || transactionsModel.IsAnyTransactionForSelectedBudget;

    public void Dispose()
    {
        transactionsModel.PropertyChanged -= OnTransactionsModelPropertyChanged;
        transactionsModel.Transactions.CollectionChanged -= OnTransactionsCollectionChanged;
        accountsModel.Accounts.CollectionChanged -= OnAccountsCollectionChanged;
        // Detaches the four handlers that the constructor attached.
        appFeatures.PropertyChanged -= OnAdsEnabledChanged;
    }

    private void OnTransactionsCollectionChanged(
        object sender,
        NotifyCollectionChangedEventArgs e)
    {
        UpdateTransactionData();
    }

    private void OnTransactionsModelPropertyChanged(
        object sender,
        PropertyChangedEventArgs e)
    {
        if (e.PropertyName is nameof(ITransactionsModel.IsAnyTransactionUntracked)
            or nameof(ITransactionsModel.IsAnyTransactionForSelectedBudget)
            or nameof(ITransactionsModel.Transactions))
        {
            OnPropertyChanged(nameof(IsAnyTransactionAvailableForView));
        }
    }

    private void UpdateTransactionData()
    {
        // An empty list gives false.
        HasTransactions = transactionsModel.Transactions.Count > 0;
    }

    private void OnAccountsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        UpdateAccountData();
    }

    private void UpdateAccountData()
    {
        // Any account at all turns the connected-account info on.
        ShowConnectedAccountInfo = accountsModel.Accounts.Count > 0;
        // The newest LastUpdatedAt among the accounts. MaxBy returns null on an empty list, so no
        // accounts gives a null date.
        LastUpdatedDate = accountsModel.Accounts.MaxBy(a => a.LastUpdatedAt)?.LastUpdatedAt;
    }

    private void OnAdsEnabledChanged(object sender, PropertyChangedEventArgs e)
    {
        // Other feature changes are ignored.
        if (e.PropertyName == nameof(IAppFeatures.IsAdsEnabled))
        {
            OnPropertyChanged(nameof(IsAdEnabled));
        }
    }
}
