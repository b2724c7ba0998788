/*
 * Presents one transaction as bindable row state by combining the transaction model with the
 * account list, the suggestion service and the app feature flags. The constructor computes two
 * slices of state. Model-derived state covers the expense flag, allocations, label text and
 * suggestion; account-derived state covers the matched bank account. It then subscribes to all
 * four sources. Each event recomputes only the affected slice and raises PropertyChanged for
 * dependent computed properties such as ShowSuggestion and RowSpan. Dispose detaches the same five
 * handlers that the constructor attaches.
 */
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Common.Accounts;
using EveryDollar.Common.Budget;
using EveryDollar.Domains.Transactions.Models;
using EveryDollar.Domains.Transactions.Services;
using EveryDollar.Shared.Behaviors;

namespace EveryDollar.Domains.Transactions.ViewModels;

public class TransactionCellViewModel : ObservableObject, ITransactionCellViewModel
{
    private readonly ITransactionModel transactionModel;
    private readonly IAccountsModel accountsModel;
    private readonly ITransactionSuggestionService transactionSuggestionService;
    private readonly IAppFeatures appFeatures;
    /// <summary>
    /// Maps a transaction model property name to the notifications it triggers here.
    /// CreatePropertyActions builds it and TransactionModelOnPropertyChanged reads it.
    /// </summary>
    private readonly Dictionary<string, Action> propertyChangeActions;

    private bool hasAllocations;
    private bool isExpense;
    private bool isSelected;
    private string allocationListText;

    private string sourceBankAccount;
    private string sourceBankAccountName;
    private string sourceBankAccountLast4;
    private Suggestion suggestion;
    private bool isLastItem;
    private bool isSwipeToDeleteEnabled = true;

    public TransactionCellViewModel(
        ITransactionModel transactionModel,
        IAccountsModel accountsModel,
        ITransactionSuggestionService transactionSuggestionService,
        IAppFeatures appFeatures)
    {
        this.transactionModel = transactionModel;
        this.accountsModel = accountsModel;
        this.transactionSuggestionService = transactionSuggestionService;
        this.appFeatures = appFeatures;

        // State is computed before any subscription, so every field is filled in before any source
        // event can arrive.
        SetModelState();
        SetAccountState();

        // The map must exist before the PropertyChanged subscription below, because that handler
        // looks names up in it.
        propertyChangeActions = CreatePropertyActions();

        this.transactionModel.PropertyChanged += TransactionModelOnPropertyChanged;

        this.transactionModel.Allocations.CollectionChanged += OnAllocationCollectionChanged;
        this.accountsModel.Accounts.CollectionChanged += AccountsOnCollectionChanged;
        this.transactionSuggestionService.SuggestionsInvalidated += OnSuggestionInvalidated;
        this.appFeatures.PropertyChanged += OnAppFeaturesPropertyChanged;
    }

    public string Id => transactionModel.Id;

    /// <summary>
    /// Taken from the first allocation, and null when the transaction has no allocations.
    /// </summary>
    public string BudgetId => transactionModel.Allocations.FirstOrDefault()?.BudgetId;

    public DateTime Date => transactionModel.Date;

    /// <summary>
    /// First day of the transaction's month with the time dropped, so the 17th at 14:30 becomes the
    /// 1st at midnight.
    /// </summary>
    public DateTime Month => new(transactionModel.Date.Year, transactionModel.Date.Month, 1);

    public string SourceBankAccount
    {
        get => sourceBankAccount;
        private set
        {
            // Dependents are notified only when the value really changed, because SetProperty
            // returns false for an equal value.
            if (SetProperty(ref sourceBankAccount, value))
            {
                OnPropertyChanged(nameof(ShowSourceBankAccount));
                OnPropertyChanged(nameof(RowSpan));
            }
        }
    }

    public string SourceBankAccountName
    {
        get => sourceBankAccountName;
        private set
        {
            if (SetProperty(ref sourceBankAccountName, value))
                OnPropertyChanged(nameof(ShowSourceBankAccountDetails));
        }
    }

    public string SourceBankAccountLast4
    {
        get => sourceBankAccountLast4;
        private set
        {
            if (SetProperty(ref sourceBankAccountLast4, value))
                OnPropertyChanged(nameof(ShowSourceBankAccountDetails));
        }
    }

    /// <summary>
    /// True only when both the name and the last four are non-empty. Either of those setters raises
    /// this property.
    /// </summary>
    public bool ShowSourceBankAccountDetails => !string.IsNullOrEmpty(SourceBankAccountName)
        && !string.IsNullOrEmpty(SourceBankAccountLast4);

    public bool HasAllocations
    {
        get => hasAllocations;
        private set
        {
            // Allocations hide the bank account line and the suggestion, and they can change
            // RowSpan, so all three are re-raised.
            if (SetProperty(ref hasAllocations, value))
            {
                OnPropertyChanged(nameof(ShowSourceBankAccount));
                OnPropertyChanged(nameof(ShowSuggestion));
                OnPropertyChanged(nameof(RowSpan));
            }
        }
    }

    public bool IsExpense
    {
        get => isExpense;
        private set => SetProperty(ref isExpense, value);
    }

    /// <summary>
    /// A null merchant is shown as an empty string.
    /// </summary>
    public string Merchant => transactionModel.Merchant ?? string.Empty;

    public bool IsSelected
    {
        get => isSelected;
        set => SetProperty(ref isSelected, value);
    }

    public bool IsSwipeToDeleteEnabled
    {
        get => isSwipeToDeleteEnabled;
        set => SetProperty(ref isSwipeToDeleteEnabled, value);
    }

    /// <summary>
    /// Plain auto-property, so changing it raises no notification.
    /// </summary>
    public bool IsSwipeOpen { get; set; }

    public string AllocationListText
    {
        get => allocationListText;
        private set => SetProperty(ref allocationListText, value);
    }

    public decimal Amount => transactionModel.Amount;

    public string Note => transactionModel.Note;

    public string CheckNumber => transactionModel.CheckNumber;

    /// <summary>
    /// Shown only for an unallocated transaction whose account matched.
    /// </summary>
    public bool ShowSourceBankAccount => !string.IsNullOrEmpty(SourceBankAccount) && !HasAllocations;

    public Suggestion Suggestion
    {
        get => suggestion;
        private set => SetProperty(ref suggestion, value);
    }

    /// <summary>
    /// Needs the feature flag on, no allocations and a suggestion for the merchant.
    /// OnAppFeaturesPropertyChanged re-raises it when the flag changes.
    /// </summary>
    public bool ShowSuggestion => appFeatures.AreTransactionSuggestionsEnabled && !HasAllocations && Suggestion != null;

    /// <summary>
    /// Recomputed on every read. Setters and handlers raise its name explicitly because it has no
    /// backing field.
    /// </summary>
    public int RowSpan => CalculateGridRowSpan();

    public bool IsLastItem
    {
        get => isLastItem;
        set => SetProperty(ref isLastItem, value);
    }

    public void Dispose()
    {
        transactionModel.PropertyChanged -= TransactionModelOnPropertyChanged;
        transactionModel.Allocations.CollectionChanged -= OnAllocationCollectionChanged;
        accountsModel.Accounts.CollectionChanged -= AccountsOnCollectionChanged;
        transactionSuggestionService.SuggestionsInvalidated -= OnSuggestionInvalidated;
        appFeatures.PropertyChanged -= OnAppFeaturesPropertyChanged;

        GC.SuppressFinalize(this);
    }

    private static string SanitizeId(string accountId)
    {
        // Removes every occurrence of "fn", so "fn123" and "123" compare equal. A null id becomes
        // an empty string.
        return accountId?.Replace("fn", string.Empty) ?? string.Empty;
    }

    [SuppressMessage("ReSharper", "UnusedParameter.Local")]
    private void OnAllocationCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        SetModelState();
    }

    [SuppressMessage("ReSharper", "UnusedParameter.Local")]
    private void AccountsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        SetAccountState();
    }

    private void TransactionModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // A null name is ignored rather than looked up.
        if (e.PropertyName is null)
        {
            return;
        }

        // Names with no entry in the map are ignored.
        if (propertyChangeActions.TryGetValue(e.PropertyName, out var action))
        {
            action();
        }
    }

    [SuppressMessage("ReSharper", "UnusedParameter.Local")]
    private void OnSuggestionInvalidated(object sender, EventArgs e)
    {
        // Suggestions are looked up by merchant. After invalidation the stored suggestion is
        // replaced and the label text is rebuilt.
        Suggestion = transactionSuggestionService.GetSuggestion(transactionModel.Merchant);
        OnPropertyChanged(nameof(ShowSuggestion));
        OnPropertyChanged(nameof(RowSpan));
        // Null or empty labels are skipped, so labels "Food", "" and "Gas" give "Food, Gas".
        AllocationListText = string.Join(", ",
            transactionModel.Allocations
                .Where(a => !string.IsNullOrEmpty(a.Label))
                .Select(a => a.Label));
    }

    /// <summary>
    /// A non-empty BankAccountId decides the match on its own. Otherwise the external id is
    /// compared with the account's VendorId after both pass through SanitizeId. An empty external
    /// id matches no account.
    /// </summary>
    private bool MatchAccount(IAccount account)
    {
        if (!string.IsNullOrEmpty(transactionModel.BankAccountId))
        {
            return account.Id == transactionModel.BankAccountId;
        }

        return !string.IsNullOrEmpty(transactionModel.ExternalBankId)
            && SanitizeId(account.VendorId) == SanitizeId(transactionModel.ExternalBankId);
    }

    private void SetAccountState()
    {
        // If several accounts match, the first one wins.
        var account = accountsModel.Accounts.FirstOrDefault(MatchAccount);

        if (account == null)
        {
            // When nothing matches, all three fields are cleared so that no earlier account text
            // remains.
            SourceBankAccount = null;
            SourceBankAccountName = null;
            SourceBankAccountLast4 = null;
            return;
        }

        // Concatenated without a separator, so "Checking" and "1234" give "Checking1234". Only its
        // emptiness drives ShowSourceBankAccount and RowSpan, and two null parts give an empty
        // string.
        SourceBankAccount = account.Name + account.Last4;
        SourceBankAccountName = account.Name;
        SourceBankAccountLast4 = account.Last4;
    }

    private void SetModelState()
    {
        // A zero amount counts as an expense.
        IsExpense = transactionModel.Amount <= 0;
        HasAllocations = transactionModel.Allocations.Count > 0;

        AllocationListText = string.Join(", ",
            transactionModel.Allocations
                .Where(a => !string.IsNullOrEmpty(a.Label))
                .Select(a => a.Label));

        // ShowSuggestion and RowSpan are raised explicitly because the Suggestion setter does not
        // notify them.
        Suggestion = transactionSuggestionService.GetSuggestion(transactionModel.Merchant);
        OnPropertyChanged(nameof(ShowSuggestion));
        OnPropertyChanged(nameof(RowSpan));
    }

    private Dictionary<string, Action> CreatePropertyActions()
    {
        // Each entry re-raises the view model properties that mirror the named model property.
        return new Dictionary<string, Action>
        {
            { nameof(ITransactionModel.Date), () =>
                {
                    OnPropertyChanged(nameof(Date));
                    OnPropertyChanged(nameof(Month));
                }
            },
            { nameof(ITransactionModel.Note), () => OnPropertyChanged(nameof(Note)) },
            { nameof(ITransactionModel.CheckNumber), () => OnPropertyChanged(nameof(CheckNumber)) },
            { nameof(ITransactionModel.Merchant), () => OnPropertyChanged(nameof(Merchant)) },
            { nameof(ITransactionModel.Allocations), () => OnPropertyChanged(nameof(AllocationListText)) },
            { nameof(ITransactionModel.Amount), () =>
                {
                    // An Amount change also recomputes IsExpense before Amount itself is raised.
                    IsExpense = transactionModel.Amount <= 0;
                    OnPropertyChanged(nameof(Amount));
                }
            }
        };
    }

    private void OnAppFeaturesPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Only the suggestion flag matters here, and other feature changes are ignored.
        if (e.PropertyName == nameof(IAppFeatures.AreTransactionSuggestionsEnabled))
        {
            OnPropertyChanged(nameof(ShowSuggestion));
            OnPropertyChanged(nameof(RowSpan));
        }
    }

    /// <summary>
    /// Returns 1 when the row has account text, allocations or a stored Suggestion, and 2
    /// otherwise. The feature flag is not consulted here.
    /// </summary>
    private int CalculateGridRowSpan()
    {
        if (!string.IsNullOrEmpty(SourceBankAccount) || HasAllocations || Suggestion != null)
        {
            return 1;
        }

        return 2;
    }
}
