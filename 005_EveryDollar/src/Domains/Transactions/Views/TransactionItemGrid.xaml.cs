/*
 * Lays out one transaction cell and reshapes it from its bound view model and a select-mode flag.
 * When the binding context becomes an ITransactionCellViewModel, the grid moves its
 * PropertyChanged subscription to it and recomputes the spans. Setting IsSelectEnabled rebuilds
 * the column widths and also recomputes the spans. Tapping a suggestion shows a border while
 * UndoAllocationViewModel tracks the suggested budget item.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.Transactions.ViewModels;
using Microsoft.Maui.Controls.Internals;

namespace EveryDollar.Domains.Transactions.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class TransactionItemGrid : Grid
{
    private ITransactionCellViewModel? transactionCellViewModel;
    /// <summary>
    /// Values for DetailsRowSpan: 2 when there are no allocations, no suggestion and no source bank
    /// account to show, otherwise 1.
    /// </summary>
    private const int RowSpanForNoDetails = 2;
    private const int RowSpanForShowingDetails = 1;
    private bool isSuggestionEnabled;
    private int detailsRowSpan;
    private int sourceBankColumnSpan;

    public static readonly BindableProperty IsSelectEnabledProperty =
        BindableProperty.Create(nameof(IsSelectEnabled), typeof(bool), typeof(TransactionItemGrid),
            propertyChanged: OnIsSelectEnabledChanged);

    /// <summary>
    /// Resolved when the grid is constructed; GetRequiredService throws if the type isn't
    /// registered.
    /// </summary>
    private readonly UndoAllocationViewModel undoAllocationViewModel =
        Startup.ServiceProvider.GetRequiredService<UndoAllocationViewModel>();

    public TransactionItemGrid()
    {
        // Created before InitializeComponent so XAML bindings to this get-only command see a
        // non-null value.
        SuggestionTappedCommand = new AsyncRelayCommand(OnSuggestionTappedAsync);
        InitializeComponent();
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        if (BindingContext is ITransactionCellViewModel transactionCellViewModel)
        {
            // Detaching the previous view model first keeps only the current one driving
            // UpdateGridSpans.
            if (this.transactionCellViewModel != null)
                this.transactionCellViewModel.PropertyChanged -= OnTransactionCellViewModelPropertyChanged;
            this.transactionCellViewModel = transactionCellViewModel;
            this.transactionCellViewModel.PropertyChanged += OnTransactionCellViewModelPropertyChanged;
            UpdateGridSpans();
        }
        else
        {
            // Any other context drops the subscription, and the spans keep their last values.
            if (this.transactionCellViewModel != null)
                this.transactionCellViewModel.PropertyChanged -= OnTransactionCellViewModelPropertyChanged;
            this.transactionCellViewModel = null;
        }
    }

    public IAsyncRelayCommand SuggestionTappedCommand { get; }

    public bool IsSelectEnabled
    {
        get => (bool)GetValue(IsSelectEnabledProperty);
        set => SetValue(IsSelectEnabledProperty, value);
    }

    public bool IsSuggestionEnabled 
    {
        get => isSuggestionEnabled;
        set 
        {
            // Equal values return early, so change notifications fire only on real changes.
            if (value == isSuggestionEnabled)
                return;
            isSuggestionEnabled = value;
            OnPropertyChanged();
        }
    }

    public int DetailsRowSpan 
    {
        get => detailsRowSpan;
        set 
        {
            if (value == detailsRowSpan)
                return; 
            detailsRowSpan = value;
            OnPropertyChanged();
        }
    }

    public int SourceBankColumnSpan 
    {
        get => sourceBankColumnSpan;
        set 
        {
            if (value == sourceBankColumnSpan)
                return;
            sourceBankColumnSpan = value;
            OnPropertyChanged();
        }
    }

    private async Task OnSuggestionTappedAsync()
    {
        // Without a suggestion, or with another kind of context, the tap does nothing.
        if (BindingContext is not ITransactionCellViewModel transactionViewModel || transactionViewModel.Suggestion == null)
            return;

        // The border shows only while tracking is awaited, and the hide step runs only if tracking
        // finishes without an exception.
        SuggestedBorderRef.IsVisible = true;
        await undoAllocationViewModel.TrackTransactionAsync(transactionViewModel.Id,
            transactionViewModel.Suggestion.BudgetId, transactionViewModel.Suggestion.BudgetItemId,
            transactionViewModel.Suggestion.BudgetItemName);
        SuggestedBorderRef.IsVisible = false;
    }

    private static void OnIsSelectEnabledChanged(BindableObject bindable, object oldvalue, object newvalue)
    {
        var isSelectEnabled = (bool)newvalue;
        var transactionItemGrid = (TransactionItemGrid)bindable;

        // The select column is 36 wide in select mode and 0 otherwise; columns 1 and 3 size to
        // content and column 2 takes the rest.
        var columnDefinitions = new ColumnDefinitionCollection()
        {
            new() {Width = new GridLength(isSelectEnabled ? 36 : 0)},
            new() {Width = GridLength.Auto},
            new() {Width = new GridLength(1, GridUnitType.Star)},
            new() {Width = GridLength.Auto}
        };
        transactionItemGrid.ColumnDefinitions = columnDefinitions;
        // Spans depend on IsSelectEnabled, but are recomputed only when a transaction view model
        // is bound.
        if (transactionItemGrid.BindingContext is ITransactionCellViewModel)
            transactionItemGrid.UpdateGridSpans();
        // Changing the first column's width changes the star column's width, so the merchant label
        // is measured again.
        transactionItemGrid.TransactionMerchantLabelRef.InvalidateMeasureNonVirtual(InvalidationTrigger.MeasureChanged);
    }

    private void OnTransactionCellViewModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only ShowSuggestion triggers a recompute; a change to HasAllocations or
        // ShowSourceBankAccount alone waits for the next trigger.
        if (e.PropertyName == "ShowSuggestion") UpdateGridSpans();
    }

    private void UpdateGridSpans()
    {
        // Suggestions are never shown in select mode.
        IsSuggestionEnabled = IsSelectEnabled is false && transactionCellViewModel?.ShowSuggestion == true;

        // Example: no allocations, no suggestion and no source bank gives 2; any one of them gives
        // 1. A null view model counts as having none.
        DetailsRowSpan = transactionCellViewModel?.HasAllocations != true &&
                         IsSuggestionEnabled is false &&
                         transactionCellViewModel?.ShowSourceBankAccount != true
            ? RowSpanForNoDetails
            : RowSpanForShowingDetails;
        // A shown suggestion narrows the source bank to one column, which leaves room beside it.
        SourceBankColumnSpan = IsSuggestionEnabled ? 1 : 2;
    }
}
