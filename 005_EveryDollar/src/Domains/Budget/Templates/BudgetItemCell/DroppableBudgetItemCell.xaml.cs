/*
 * Serves as a budget-item row inside a Syncfusion list view that accepts dragged transaction
 * coins, highlights while a coin hovers over it, and on drop records the allocation for undo and
 * may ask for a rating. Syncfusion gesture and touch callbacks are passed up to the enclosing
 * ListViewItem, so the list's own tap and swipe handling still runs. While bound to an editable
 * budget item view model, it listens for Amount changes and rebuilds the last grid column's width
 * from the amount label's text. A tap opens the item's details page unless a coin drag or reorder
 * is active. Services are resolved from Startup.ServiceProvider when the cell is constructed.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Behaviors;
using EveryDollar.Domains.Budget.Services.Budget;
using EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell;
using EveryDollar.Domains.Transactions.ViewModels;
using EveryDollar.Shared.Controls;
using EveryDollar.Shared.Controls.DragAndDrop;
using EveryDollar.Shared.ErrorHandling;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Syncfusion.Maui.Core.Internals;
using Syncfusion.Maui.ListView;

namespace EveryDollar.Domains.Budget.Templates.BudgetItemCell;

public class DroppableBudgetItemCell
    : Grid, ITapGestureListener, IDoubleTapGestureListener, ILongPressGestureListener, ITouchListener, IDroppable
{
    /// <summary>
    /// Holds the view model the Amount listener is attached to, so that listener can be detached
    /// when the binding context changes.
    /// </summary>
    private IEditableBudgetItemViewModel? viewModel;

    private readonly IRatingAlertService ratingAlertService = Startup.ServiceProvider.GetRequiredService<IRatingAlertService>();
    private readonly ISettingsRepository settingsRepository = Startup.ServiceProvider.GetRequiredService<ISettingsRepository>();
    private readonly ICoinDrawerViewModel coinDrawerViewModel = Startup.ServiceProvider.GetRequiredService<ICoinDrawerViewModel>();

    private readonly TapGestureRecognizer tapGestureRecognizer = new();

    protected DroppableBudgetItemCell()
    {
        // Registers this cell as a Syncfusion gesture and touch listener; the interface methods
        // below handle those callbacks.
        this.AddGestureListener(this);
        this.AddTouchListener(this);
        tapGestureRecognizer.Tapped += OnItemTapped;
        GestureRecognizers.Add(tapGestureRecognizer);
        Behaviors.Add(new DroppableBudgetItemCellFocusBehavior());
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        // Detach first so a reused cell does not keep reacting to a previous view model; if the
        // new context is not editable, the field keeps the old, already detached reference.
        if (viewModel != null)
        {
            viewModel.PropertyChanged -= HandleUpdateAmountLabelWidthForAndroid;
        }

        if (BindingContext is IEditableBudgetItemViewModel vm)
        {
            viewModel = vm;
            UpdateAmountLabelWidthForAndroid();
            viewModel.PropertyChanged += HandleUpdateAmountLabelWidthForAndroid;
        }
    }

    /// <summary>
    /// Forwards to the ancestor ListViewItem; outside a list item the lookup is null and the
    /// gesture is dropped.
    /// </summary>
    void ITapGestureListener.OnTap(TapEventArgs e) => GetListViewItem()?.OnTap(e);

    void ITouchListener.OnTouch(Syncfusion.Maui.Core.Internals.PointerEventArgs e) => GetListViewItem()?.OnTouch(e);

    void IDoubleTapGestureListener.OnDoubleTap(TapEventArgs e) => GetListViewItem()?.OnDoubleTap(e);

    void ILongPressGestureListener.OnLongPress(LongPressEventArgs e) => GetListViewItem()?.OnLongPress(e);

    private ListViewItem? GetListViewItem()
    {
        Element? currentParent = Parent;
        // Climbs the parent chain until a ListViewItem is found or the root is passed.
        while (currentParent is not ListViewItem && currentParent != null)
        {
            currentParent = currentParent.Parent;
        }

        return currentParent as ListViewItem;
    }

    private void HandleUpdateAmountLabelWidthForAndroid(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IEditableBudgetItemViewModel.Amount))
        {
            UpdateAmountLabelWidthForAndroid();
        }
    }

    private void UpdateAmountLabelWidthForAndroid()
    {
        Label amountLabel;
        try
        {
            // Any exception from the lookup leaves the columns unchanged.
            amountLabel = this.FindByName<Label>("AmountLabelRef");
        }
        catch (Exception)
        {
            return;
        }

        // Builds a new collection that copies every column except the last, which gets the
        // computed width; with three columns, columns 0 and 1 are copied and column 2 is replaced.
        ColumnDefinitionCollection newColumnDefinitions = new ColumnDefinitionCollection();
        for (int i = 0; i < ColumnDefinitions.Count; i++)
        {
            ColumnDefinition columnDefinition = i == ColumnDefinitions.Count - 1
                ? new ColumnDefinition(ComputeWidthBasedOnLabel(amountLabel!))
                : ColumnDefinitions[i];
            newColumnDefinitions.Add(columnDefinition);
        }
        ColumnDefinitions = newColumnDefinitions;
    }

    private static double ComputeWidthBasedOnLabel(ILabel amountLabel)
    {
        double paddingLeft = amountLabel.Padding.Left;
        double paddingRight = amountLabel.Padding.Right;
        int amountLabelLength = string.IsNullOrEmpty(amountLabel.Text) == true ? 0 : amountLabel.Text.Length;
        // Estimates 10 units per character plus horizontal padding; "$1,250.00" (9 characters)
        // with padding 8 on each side gives 9 × 10 + 8 + 8 = 106.
        return amountLabelLength * 10d + paddingLeft + paddingRight;
    }

    public bool IsAutoScrolling()
    {
        // Reports the coin drawer's auto-scroll state, which SendDragEntered and SendDropped also
        // check.
        return coinDrawerViewModel.IsAutoScrolling;
    }

    public event EventHandler? EditingBegin;
    public new event EventHandler<TappedEventArgs>? Tapped;
    private static readonly Color BaseColor = RdsColors.NeutralGray_95.ToColor();
    protected override void OnChildAdded(Element child)
    {
        // Re-measures when a currency entry becomes visible so the grid can resize around it; the
        // handler is never removed.
        if (child is CurrencyEntry currencyEntry)
        {
            currencyEntry.PropertyChanged += (_, args) =>
            {
                if (args.PropertyName == nameof(IsVisible) && currencyEntry.IsVisible)
                {
                    InvalidateMeasure();
                }
            };
        }

        base.OnChildAdded(child);
    }

    async void OnItemTapped(object? sender, TappedEventArgs e)
    {
        // Taps are ignored while a coin drag or item reorder is in progress.
        if (coinDrawerViewModel.IsCoinDragActive || coinDrawerViewModel.IsBudgetItemReorderActive)
        {
            return;
        }

        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            if (BindingContext is IEditableBudgetItemViewModel budgetItemViewModel)
            {
                // Darkens the row for 50 ms before navigating and restores the base color once
                // GoToAsync completes.
                budgetItemViewModel.BackgroundColor = RdsColors.NeutralGray_Dark;
                await Task.Delay(50);
                await Shell.Current.GoToAsync($"BudgetItemDetailsPage?BudgetItemId={budgetItemViewModel.GetBudgetItemId()}");
                budgetItemViewModel.BackgroundColor = RdsColors.NeutralGray_95;
            }
        });
        // Afterwards any open swipe item is reset; only when no SfListView ancestor exists is this
        // cell's own Tapped event raised.
        var listView = this.GetListView();
        listView?.ResetSwipeItem(false);

        if (listView == null)
        {
            Tapped?.Invoke(this, e);
        }
    }

    public void SendDragEntered()
    {
        // While auto-scrolling, rows that pass under the drag are not highlighted.
        if (coinDrawerViewModel.IsAutoScrolling) return;
        AddHighlight();
    }

    public void SendDragExited()
    {
        RemoveHighlight();
    }

    public virtual async void SendDropped(TransactionDragAndDropEventArgs eventArgs)
    {
        // The highlight is cleared first, so the row returns to its base color even when the drop
        // is ignored below.
        RemoveHighlight();

        if (BindingContext is not IEditableBudgetItemViewModel budgetItemViewModel || eventArgs.Transaction == null)
        {
            return;
        }

        ITransactionCoinViewModel transactionViewModel = eventArgs.Transaction;
        UndoAllocationViewModel undoViewModel = Startup.ServiceProvider.GetRequiredService<UndoAllocationViewModel>();
        try
        {
            // A drop that lands during auto-scroll is discarded after the highlight is already
            // cleared.
            if (coinDrawerViewModel.IsAutoScrolling) return;

            // The coin drawer is told about the allocation before the undo view model records the
            // transaction, budget and item ids; a null label is sent as an empty string.
            coinDrawerViewModel.TransactionAllocating(transactionViewModel);
            var label = budgetItemViewModel.Label;

            await undoViewModel.TrackTransactionAsync(transactionViewModel.Id!, budgetItemViewModel.BudgetId!, budgetItemViewModel.Id!, label ?? string.Empty, CancellationToken.None);

            // After a successful track, the last-alert date is saved whatever the answer; "Yes"
            // also disables future rating alerts and opens the feedback page.
            if (ratingAlertService.IsRatingCriteriaMet())
            {
                bool shouldNavigateToFeedbackPage = await Shell.Current.DisplayAlert(
                    "Would you be willing to rate your experience so far?",
                    $"We want your feedback!",
                    "Yes", "Not Now");
                await settingsRepository.SetLastRatingAlertDateAsync(DateTime.UtcNow);
                if (shouldNavigateToFeedbackPage)
                {
                    settingsRepository.IsRatingAlertDisabled = true;
                    await Shell.Current.GoToAsync("FeedbackPage");
                }
            }
        }
        catch (Exception)
        {
            // Any failure in the drop path leaves the row in the dark highlight color.
            BackgroundColor = RdsColors.NeutralGray_Dark.ToColor();
        }

    }

    protected void OnEditLabelTapped(object sender, TappedEventArgs e)
    {
        // Raises EditingBegin with empty arguments for subscribers.
        EditingBegin?.Invoke(this, EventArgs.Empty);
    }

    private void AddHighlight()
    {
        BackgroundColor = RdsColors.NeutralGray_Dark.ToColor();
    }

    private void RemoveHighlight()
    {
        // BaseColor is NeutralGray_95, the same shade a tap restores.
        BackgroundColor = BaseColor;
    }

    private SfListView? GetListView()
    {
        Element? currentParent = Parent;
        // Same climb as GetListViewItem, stopping at the SfListView instead.
        while (currentParent is not SfListView && currentParent != null)
        {
            currentParent = currentParent.Parent;
        }

        return currentParent as SfListView;
    }
}
