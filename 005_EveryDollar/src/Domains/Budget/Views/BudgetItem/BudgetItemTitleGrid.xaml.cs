/*
 * Turns a bound budget item model into the matching title view model, then makes that view model
 * the binding context. It listens to the view model's property changes to pass planned-amount
 * edits up to a parent and to remeasure the title when IsFavorite changes. The name swaps between
 * a label and an entry while it is being edited, and it is saved when the entry loses focus. The
 * planned amount is saved when its entry loses focus, through the shared error handler. Dispose
 * detaches from the view model and disposes it.
 */
namespace EveryDollar.Domains.Budget.Views.BudgetItem;

using CommunityToolkit.Maui.Core.Platform;
using Events;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Loggers.Mobile.Events;
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Domains.Budget.ViewModels.BudgetItem.BudgetItemTitle;
using EveryDollar.Shared;
using EveryDollar.Shared.ErrorHandling;
using EveryDollar.Shared.Navigation;
using Microsoft.Extensions.DependencyInjection;
using System.ComponentModel;

[System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "AsyncVoidMethod")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "InvalidXmlDocComment")]
public partial class BudgetItemTitleGrid : IDisposable
{
    /// <summary>
    /// Holds the view model built from the last bound item model and stays null until a supported
    /// model is bound; the handlers below use it without null checks.
    /// </summary>
    private BudgetItemTitleViewModelBase? viewModel;

    /// <summary>
    /// These events re-raise the inner entries' focus events with this grid as the sender, so a
    /// parent can react without reaching into the template.
    /// </summary>
    public event EventHandler<FocusEventArgs>? PlannedAmountEntryFocused;
    public event EventHandler<FocusEventArgs>? PlannedAmountEntryUnfocused;
    public event EventHandler<PlannedAmountEditEventArgs>? PlannedAmountChanged;
    public event EventHandler<FocusEventArgs>? NameEntryFocused;
    public event EventHandler<FocusEventArgs>? NameEntryUnfocused;

    public BudgetItemTitleGrid()
    {
        this.InitializeComponent();
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        // Assigning the view model to BindingContext below runs this override again; this type
        // check keeps that second pass from building another view model, provided the new context
        // is not itself an item model.
        if (this.BindingContext is IBudgetItemModel budgetItemModel)
        {
            // Clean up event handler from old viewmodel
            if (viewModel is not null)
            {
                // Detaching first stops a replaced view model from still raising amount events
                // through this view.
                viewModel.PropertyChanged -= OnViewModelPropertyChanged;
            }

            var navigationService =
                Startup.ServiceProvider.GetRequiredService<INavigationService>();
            var localDataService = Startup.ServiceProvider.GetRequiredService<ILocalDataService>();

            // The first pattern that matches wins, so a model that implements several of these
            // interfaces gets the earliest listed view model; a model matching none throws.
            BudgetItemTitleViewModelBase newViewModel = budgetItemModel switch
            {
                IIncomeBudgetItemModel => new IncomeBudgetItemTitleViewModel(
                    budgetItemModel,
                    navigationService,
                    localDataService),
                IExpenseBudgetItemModel =>
                    new ExpenseBudgetItemTitleViewModel(
                        budgetItemModel,
                        navigationService,
                        localDataService),
                IGoalBudgetItemModel =>
                    new GoalBudgetItemTitleViewModel(
                        budgetItemModel,
                        navigationService,
                        localDataService),
                IEmergencyFundBudgetItemModel =>
                    new EmergencyFundBudgetItemTitleViewModel(
                        budgetItemModel,
                        navigationService,
                        localDataService),
                ISinkingFundBudgetItemModel =>
                    new SinkingFundBudgetItemTitleViewModel(
                        budgetItemModel,
                        navigationService,
                        localDataService),
                ILegacyDebtBudgetItemModel legacyDebtBudgetItemModel =>
                    new LegacyDebtBudgetItemTitleViewModel(
                        legacyDebtBudgetItemModel,
                        navigationService,
                        localDataService),
                ISnowballDebtBudgetItemModel snowballDebtBudgetItemModel =>
                    new SnowballDebtBudgetItemTitleViewModel(
                        snowballDebtBudgetItemModel,
                        navigationService,
                        localDataService),
                IDeletedSnowballDebtBudgetItemModel deletedSnowballDebtBudgetItemModel =>
                    new DeletedSnowballDebtBudgetItemTitleViewModel(
                        deletedSnowballDebtBudgetItemModel,
                        navigationService,
                        localDataService),
                _ => throw new ArgumentOutOfRangeException(
                    nameof(this.BindingContext),
                    this.BindingContext,
                    "The BindingContext provided is not supported."),
            };
            
            // The field and the binding context end up as the same instance, which later handlers
            // and Dispose rely on.
            this.BindingContext = viewModel = newViewModel;

            // Subscribe to property changes to report amount edits and refresh the layout
            viewModel.PropertyChanged += OnViewModelPropertyChanged;

            // The margin is set only when binding, so a later change to ShouldShowBalance does not
            // move the title.
            this.SetHiddenTitleMargin();
        }
    }

    private void SetHiddenTitleMargin()
    {
        if (this.viewModel is not null)
        {
            // For example, a visible balance gives a zero margin, and a hidden one adds a top
            // margin of 12 to the title.
            this.TitleContainer.Margin = this.viewModel.ShouldShowBalance
                ? new Thickness(0, 0, 0, 0)
                : new Thickness(0, 12, 0, 0);
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Runs the same cleanup whatever the value of disposing.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (viewModel is not null)
        {
            viewModel.PropertyChanged -= OnViewModelPropertyChanged;
            viewModel.Dispose();
        }
    }

    private void OnViewModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // nameof only yields the member name "PlannedAmount" and never evaluates viewModel, so
        // this comparison is fine even before binding.
        if (e.PropertyName == nameof(viewModel.PlannedAmount))
        {
            // Raise event for parent grid/view to update UI (totals, summary, etc.)
            // Do NOT save here - will save on unfocus to prevent focus loss
            this.PlannedAmountChanged?.Invoke(
                this,
                new PlannedAmountEditEventArgs(this.viewModel!.PlannedAmount));
        }

        if (e.PropertyName == nameof(this.viewModel.IsFavorite))
        {
            // Toggling the favorite state changes what the title container shows, so its measured
            // size is invalidated to force a new layout.
            this.TitleContainer.InvalidateMeasureNonVirtual(InvalidationTrigger.Undefined);
        }
    }

    private async void OnItemNameLabelTapped(object sender, EventArgs e)
    {
        // When renaming is disabled, a tap leaves the label in place and never shows the entry.
        if (!this.viewModel!.IsRenameEnabled)
        {
            return;
        }

        // The entry is shown before Focus is called, since the entry is hidden until this point.
        this.NameEntry.IsVisible = true;
        this.NameLabel.IsVisible = false;
        this.NameEntry.Focus();
        await Task.Delay(500);
    }

    private async void OnItemNameUnfocused(object sender, FocusEventArgs e)
    {
        // Showing the label again before the awaits below lets the view restore it at once, while
        // the keyboard and the save finish later.
        this.NameEntry.IsVisible = false;
        this.NameLabel.IsVisible = true;

        this.NameEntryUnfocused?.Invoke(this, e);
        await NameEntry.HideKeyboardAsync();
        // The label is saved only after the keyboard is hidden, and unlike the amount save it is
        // not wrapped in the shared error handler.
        await this.viewModel!.SaveLabelAsync();
    }

    private void OnPlannedAmountEntryFocused(object sender, FocusEventArgs e)
    {
        this.PlannedAmountEntryFocused?.Invoke(this, e);

        // Sends one analytics event each time the planned-amount entry gains focus.
        new EntryFocused { Element = "BudgetItemPlannedAmount", Screen = "BudgetItemDetails" }.Track();
    }

    private async void OnPlannedAmountEntryUnfocused(object sender, FocusEventArgs e)
    {
        this.PlannedAmountEntryUnfocused?.Invoke(this, e);

        // The parent is notified before the save starts; CancellationToken.None means nothing can
        // cancel this save.
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            await this.viewModel!.SaveAmountPlannedAsync(CancellationToken.None);
        });
    }

    private void OnItemNameFocused(object? sender, FocusEventArgs e)
    {
        this.NameEntryFocused?.Invoke(this, e);
    }
}
