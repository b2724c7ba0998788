/*
 * Everything a transaction list row binds to: identity, date, budget month, merchant, amount,
 * note, check number, source bank account parts, allocation text and suggestion. It also has
 * settable selection, swipe-to-delete and last-item flags. Swipe state comes through
 * ISwipeableViewModel, and the row is disposable.
 */
using System.ComponentModel;
using EveryDollar.Shared.Behaviors;
using EveryDollar.Common.Budget;

namespace EveryDollar.Domains.Transactions.ViewModels;
public interface ITransactionCellViewModel : ISwipeableViewModel, INotifyPropertyChanged, IDisposable
{
    bool HasAllocations { get; }

    bool IsExpense { get; }

    bool IsSelected { get; set; }

    bool IsSwipeToDeleteEnabled { get; set; }

    string AllocationListText { get; }

    string SourceBankAccount { get; }

    string SourceBankAccountName { get; }
    
    // 4 digit mask
    string SourceBankAccountLast4 { get; }

    string Id { get; }

    string BudgetId { get; }
    
    DateTime Date { get; }

    DateTime Month { get; }
    
    string Merchant { get; }

    decimal Amount { get; }

    string Note { get; }

    string CheckNumber { get; }

    bool ShowSourceBankAccount { get; }

    Suggestion Suggestion { get; }

    bool ShowSuggestion { get; }

    int RowSpan { get; }

    bool IsLastItem { get; set; }
}
