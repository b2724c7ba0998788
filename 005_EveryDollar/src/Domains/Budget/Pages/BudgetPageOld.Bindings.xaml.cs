/*
 * Builds compiled, typed bindings that the budget page attaches in code to properties on its
 * budget, coin-drawer and transaction-suggestion view models. Each binding's getter returns a
 * value with a success flag. A null source returns default, so the flag is false and the binding
 * reports no value. Each binding's handler list names which object, and which of its properties,
 * raises the change notifications that make the binding re-read. Most coin-drawer bindings come
 * from CreateCoinDrawerBinding and cannot write back. The checkmark binding is the only
 * coin-drawer binding with a setter.
 */
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.ViewModels.Budget;
using EveryDollar.Domains.Transactions.ViewModels;
using Microsoft.Maui.Controls.Internals;

namespace EveryDollar.Domains.Budget.Pages;

[XamlCompilation(XamlCompilationOptions.Compile)]
[QueryProperty(nameof(SelectedIds), nameof(SelectedIds))]
public partial class BudgetPageOld : ContentPage, IBudgetPageOld, IDisposable
{
    // -------------- BINDINGS --------------

    private static BindingBase SelectedBudgetBinding() =>
        new TypedBinding<BudgetsViewModel, IBudgetModel>(
            viewModel => viewModel != null ? (viewModel.SelectedBudget, true) : default,
            null,
            new[]
            {
                new Tuple<Func<BudgetsViewModel, object>, string>(viewModel => viewModel, nameof(BudgetsViewModel.SelectedBudget))
            });

    /// <summary>
    /// Uses two handlers. The first re-reads when the view model swaps SelectedBudget. The second
    /// listens to IsLoaded on whichever budget is currently selected, so a budget that finishes
    /// loading updates the target. With no selected budget, the getter yields (false, false).
    /// </summary>
    private static BindingBase SelectedBudgetIsLoadedBinding() =>
        new TypedBinding<BudgetsViewModel, bool>(
            viewModel => viewModel?.SelectedBudget is { } budget ? (budget.IsLoaded, true) : default,
            null,
            new[]
            {
                new Tuple<Func<BudgetsViewModel, object>, string>(viewModel => viewModel, nameof(BudgetsViewModel.SelectedBudget)),
                new Tuple<Func<BudgetsViewModel, object>, string>(viewModel => viewModel.SelectedBudget, nameof(IBudgetModel.IsLoaded))
            });

    /// <summary>
    /// The property name passed to the helper must match the property the getter reads. Otherwise
    /// the drawer's change notifications never refresh the target.
    /// </summary>
    private static BindingBase UnallocatedTransactionsBinding() =>
        CreateCoinDrawerBinding(drawer => drawer.UnallocatedTransactions, nameof(ICoinDrawerViewModel.UnallocatedTransactions));

    private static BindingBase IsAnimationEnabledBinding() =>
        CreateCoinDrawerBinding(drawer => drawer.IsAnimationEnabled, nameof(ICoinDrawerViewModel.IsAnimationEnabled));

    private static BindingBase IsCoinDrawerVisibleBinding() =>
        CreateCoinDrawerBinding(drawer => drawer.IsCoinDrawerVisible, nameof(ICoinDrawerViewModel.IsCoinDrawerVisible));

    /// <summary>
    /// Same read-only pattern as the other drawer flags: it refreshes when the drawer raises a
    /// change for IsUndoCoinVisible.
    /// </summary>
    private static BindingBase IsUndoCoinVisibleBinding() =>
        CreateCoinDrawerBinding(drawer => drawer.IsUndoCoinVisible, nameof(ICoinDrawerViewModel.IsUndoCoinVisible));

    private static BindingBase IsDrawerCloseButtonVisibleBinding() =>
        CreateCoinDrawerBinding(drawer => drawer.IsDrawerCloseButtonVisible, nameof(ICoinDrawerViewModel.IsDrawerCloseButtonVisible));

    /// <summary>
    /// Commands are bound one way. The target picks up a new command object only when the drawer
    /// raises a change for CloseDrawerCommand.
    /// </summary>
    private static BindingBase CloseDrawerCommandBinding() =>
        CreateCoinDrawerBinding(drawer => drawer.CloseDrawerCommand, nameof(ICoinDrawerViewModel.CloseDrawerCommand));

    private static BindingBase IsBlueCoinVisibleBinding() =>
        CreateCoinDrawerBinding(drawer => drawer.IsBlueCoinVisible, nameof(ICoinDrawerViewModel.IsBlueCoinVisible));

    private static BindingBase OpenDrawerCommandBinding() =>
        CreateCoinDrawerBinding(drawer => drawer.OpenDrawerCommand, nameof(ICoinDrawerViewModel.OpenDrawerCommand));

    /// <summary>
    /// The count is passed through as the drawer's own type. Any text formatting is left to the
    /// target or a converter.
    /// </summary>
    private static BindingBase UnallocatedTransactionCountBinding() =>
        CreateCoinDrawerBinding(drawer => drawer.UnallocatedTransactionCount, nameof(ICoinDrawerViewModel.UnallocatedTransactionCount));

    /// <summary>
    /// Unlike the helper-built bindings, this one supplies a setter. A two-way target can therefore
    /// write the checkmark's visibility back into the drawer view model.
    /// </summary>
    private static BindingBase IsCheckmarkOfAffirmationVisibleBinding() =>
        new TypedBinding<ICoinDrawerViewModel, bool>(
            drawer => drawer != null ? (drawer.IsCheckmarkOfAffirmationVisible, true) : default,
            (drawer, isVisible) =>
            {
                // The setter can run while the binding context is still null, so the write is
                // skipped instead of dereferencing it.
                if (drawer != null)
                {
                    drawer.IsCheckmarkOfAffirmationVisible = isVisible;
                }
            },
            new[]
            {
                new Tuple<Func<ICoinDrawerViewModel, object>, string>(drawer => drawer, nameof(ICoinDrawerViewModel.IsCheckmarkOfAffirmationVisible))
            });

    /// <summary>
    /// Reads the suggestion's visibility from the view model.
    /// </summary>
    private static BindingBase TransactionSuggestionIsVisibleBinding() =>
        new TypedBinding<TransactionSuggestionViewModel, bool>(
            suggestion => suggestion != null ? (suggestion.IsVisible, true) : default,
            // TransactionSuggestionViewModel.IsVisible has a private setter: the view can't write it back.
            null,
            new[]
            {
                new Tuple<Func<TransactionSuggestionViewModel, object>, string>(suggestion => suggestion, nameof(TransactionSuggestionViewModel.IsVisible))
            });

    // -------------- HELPER METHODS --------------

    private static BindingBase CreateCoinDrawerBinding<TProperty>(Func<ICoinDrawerViewModel, TProperty> getter, string propertyName) =>
        new TypedBinding<ICoinDrawerViewModel, TProperty>(
            drawer => drawer != null ? (getter(drawer), true) : default,
            null,
            new[]
            {
                new Tuple<Func<ICoinDrawerViewModel, object>, string>(drawer => drawer, propertyName)
            });
}
