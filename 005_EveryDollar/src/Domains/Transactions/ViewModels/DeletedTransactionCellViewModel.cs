/*
 * Presents one deleted transaction as a list cell. The constructor reads the deleted-transaction
 * model once to set the expense flag, the allocation flag and the allocation labels. It then looks
 * up the matching bank account in the accounts model. Nothing in the class re-runs those two
 * steps, so these values stay a snapshot. Only selection, swipe and last-item flags change
 * afterwards. Row span and the account-visibility flag are computed on each read from the snapshot
 * values.
 */
using System;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Common.Accounts;
using EveryDollar.Common.Budget;
using EveryDollar.Domains.Transactions.Models;
using EveryDollar.Shared.Allocations.Models;
using EveryDollar.Shared.Behaviors;

namespace EveryDollar.Domains.Transactions.ViewModels;

public class DeletedTransactionCellViewModel : ObservableObject, ITransactionCellViewModel, ISwipeableViewModel, IDisposable
{
    private readonly IDeletedTransactionModel deletedTransactionModel;
    private readonly IAccountsModel accountsModel;
    private bool hasAllocations;
    private bool isExpense;
    private bool isSelected;
    private string allocationListText;
    private string sourceBankAccount;
    private string sourceBankAccountName;
    private string sourceBankAccountLast4;
    private bool isLastItem;
    private bool isSwipeToDeleteEnabled = true;
    
    public DeletedTransactionCellViewModel(IDeletedTransactionModel deletedTransactionModel, IAccountsModel accountsModel)
    {
        this.deletedTransactionModel = deletedTransactionModel;
        this.accountsModel = accountsModel;
        // Both state setters run exactly once here; later changes to either model are not
        // reflected in this cell.
        SetModelState();
        SetAccountState();
    }

    public string Id => deletedTransactionModel.Id;
    /// <summary>
    /// Taken from the first allocation only, so it is null when the transaction has no allocations.
    /// </summary>
    public string BudgetId => deletedTransactionModel.Allocations.FirstOrDefault()?.BudgetId;
    public DateTime Date => deletedTransactionModel.Date;
    /// <summary>
    /// First day of the transaction's month; a Date on the 17th gives the 1st of that same month
    /// and year.
    /// </summary>
    public DateTime Month => new(deletedTransactionModel.Date.Year, deletedTransactionModel.Date.Month, 1);
    public bool HasAllocations {
        get => hasAllocations;
        private set => SetProperty(ref hasAllocations, value);
    }

    public bool IsExpense
    {
        get => isExpense;
        private set => SetProperty(ref isExpense, value);
    }
    public string Merchant => deletedTransactionModel.Merchant;

    public bool IsSelected {
        get => isSelected;
        set => SetProperty(ref isSelected, value);
    }

    public bool IsSwipeToDeleteEnabled {
        get => isSwipeToDeleteEnabled;
        set => SetProperty(ref isSwipeToDeleteEnabled, value);
    }

    public bool IsSwipeOpen { get; set; }

    public string AllocationListText {
        get => allocationListText;
        private set => SetProperty(ref allocationListText, value);
    }

    public decimal Amount => deletedTransactionModel.Amount;
    public string Note => deletedTransactionModel.Note;
    public string CheckNumber => deletedTransactionModel.CheckNumber;

    public string SourceBankAccount {
        get => sourceBankAccount;
        private set => SetProperty(ref sourceBankAccount, value);
    }

    public string SourceBankAccountName {
        get => sourceBankAccountName;
        private set => SetProperty(ref sourceBankAccountName, value);
    }

    public string SourceBankAccountLast4 {
        get => sourceBankAccountLast4;
        private set => SetProperty(ref sourceBankAccountLast4, value);
    }

    /// <summary>
    /// True only when an account matched and there are no allocations. It is computed on read and
    /// raises no change notification of its own.
    /// </summary>
    public bool ShowSourceBankAccount => !string.IsNullOrEmpty(SourceBankAccount) && !HasAllocations;

    /// <summary>
    /// Deleted cells never offer a suggestion, so the suggestion is null and hidden.
    /// </summary>
    public Suggestion Suggestion => null;
    public bool ShowSuggestion => false;

    public int RowSpan => CalculateGridRowSpan();

    public bool IsLastItem {
        get => isLastItem;
        set => SetProperty(ref isLastItem, value);
    }

    /// <summary>
    /// The class holds no resources, so disposing only suppresses finalization.
    /// </summary>
    public void Dispose()
    {
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Null and empty both become empty, and every occurrence of "fn" is removed, so "fn123" and
    /// "123" compare equal.
    /// </summary>
    private static string SanitizeId(string accountId)
    {
        return string.IsNullOrEmpty(accountId) ? string.Empty : accountId.Replace("fn", string.Empty);
    }
    
    /// <summary>
    /// A non-empty BankAccountId decides the match alone by exact Id comparison. Otherwise a
    /// non-empty ExternalBankId is compared with the account's VendorId after both are stripped.
    /// With neither id set, no account matches.
    /// </summary>
    private bool MatchAccount(IAccount account)
    {
        return !string.IsNullOrEmpty(deletedTransactionModel.BankAccountId)
            ? account.Id == deletedTransactionModel.BankAccountId
            : !string.IsNullOrEmpty(deletedTransactionModel.ExternalBankId) &&
              SanitizeId(account.VendorId) == SanitizeId(deletedTransactionModel.ExternalBankId);
    }
    
    private void SetAccountState()
    {
        // The first matching account wins. When none matches, only SourceBankAccount is cleared,
        // and the name and last-4 fields keep their previous (default) values.
        if (accountsModel.Accounts.FirstOrDefault(MatchAccount) is not { } a)
        {
            SourceBankAccount = null;
            return;
        }

        // For example, Last4 "1234" and Name "Checking" give "1234 Checking".
        SourceBankAccount = $"{a.Last4} {a.Name}";
        SourceBankAccountName = a.Name;
        SourceBankAccountLast4 = a.Last4;
    }

    private void SetModelState()
    {
        // A zero amount counts as an expense; only a positive amount is income.
        IsExpense = deletedTransactionModel.Amount <= 0;
        HasAllocations = deletedTransactionModel.Allocations.Count > 0;
        // Labels that are null or empty are skipped. With no usable labels the result is an empty
        // string.
        AllocationListText = string.Join(", ", deletedTransactionModel.Allocations
            .Where(a => !string.IsNullOrEmpty(a.Label))
            .Select(a => a.Label));
    }
    
    private int CalculateGridRowSpan()
    {
        // The row takes one grid row when an account line or allocations will fill it, and two
        // rows otherwise.
        return !string.IsNullOrEmpty(SourceBankAccount) || HasAllocations ? 1 : 2;
    }
}
