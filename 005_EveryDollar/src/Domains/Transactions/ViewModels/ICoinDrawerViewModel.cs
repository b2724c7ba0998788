/*
 * State and commands for a drawer of unallocated transactions shown as coins. It exposes
 * visibility flags for the drawer and its parts, the coin collection and its count as display
 * text, and open and close commands. It also has hooks the page calls on appearing and
 * disappearing, during coin drag and drop, while budget items are reordered and when a transaction
 * is opened from the drawer. Drag and reorder each have a start and an end call, with matching
 * read-only flags.
 */
using System.ComponentModel;
using EveryDollar.Common;
using CommunityToolkit.Mvvm.Input;

namespace EveryDollar.Domains.Transactions.ViewModels;

public interface ICoinDrawerViewModel : INotifyPropertyChanged
{
    // Animation
    bool IsTabBarVisible { get; set; }

    bool IsAutoScrolling { get; set; }
    
    // Container visibility
    bool IsCoinDrawerVisible { get; }

    bool IsUndoCoinVisible { get; }

    bool IsDrawerCloseButtonVisible { get; }

    bool IsBlueCoinVisible { get; }

    /// <summary>
    /// Unlike most of the visibility flags, this one has a setter, so the view can change it
    /// directly.
    /// </summary>
    bool IsCheckmarkOfAffirmationVisible { get; set; }

    bool IsAnimationEnabled { get; }

    // Collections
    BatchObservableCollection<ITransactionCoinViewModel> UnallocatedTransactions { get; }

    // Labels
    string UnallocatedTransactionCount { get; }

    bool IsCoinDrawerOpen { get; }

    bool IsCoinDragActive { get; }

    bool IsBudgetItemReorderActive { get; }

    // ICommands
    IAsyncRelayCommand CloseDrawerCommand { get; }

    IRelayCommand OpenDrawerCommand { get; }

    Task QuickHideCoinDrawerAsync(object caller);

    Task QuickShowCoinDrawerAsync(object caller);

    Task OnAppearingAsync();

    void OnDisappearing();

    void CoinDragStart();

    void CoinDrop();

    void TransactionAllocating(ITransactionCoinViewModel transactionCoinViewModel);

    void TransactionOpenedFromDrawer();

    void BudgetItemReorderStarted();

    void BudgetItemReorderEnded();
}
