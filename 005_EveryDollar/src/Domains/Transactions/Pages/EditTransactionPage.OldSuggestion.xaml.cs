/*
 * Copies a tapped suggestion's budget item name into the page's bound view model, and logs focus
 * loss to debug output.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.Transactions.ViewModels;
using System.Diagnostics;

namespace EveryDollar.Domains.Transactions.Pages;

[QueryProperty(nameof(TransactionId), nameof(TransactionId))]
[QueryProperty(nameof(CreateTransaction), nameof(CreateTransaction))]
[QueryProperty(nameof(SelectedIds), nameof(SelectedIds))]
[QueryProperty(nameof(BudgetItemId), nameof(BudgetItemId))]
public partial class EditTransactionPage : ContentPage
{
    /// <summary>
    /// The toolkit generates a SuggestionTappedCommand property from this method for XAML to bind.
    /// </summary>
    [RelayCommand]
    private void OnSuggestionTapped()
    {
        // Does nothing unless the binding context is an edit view model holding a suggestion.
        if (this.BindingContext is EditTransactionViewModelBase viewModel
            && viewModel.Suggestion is not null)
        {
            viewModel.BudgetItemName = viewModel.Suggestion.BudgetItemName;
        }
    }

    /// <summary>
    /// Only writes the sender and focus flag to debug output.
    /// </summary>
    private void OnUnfocused(object? sender, FocusEventArgs e)
    {
        Debug.WriteLine($"OnUnfocused {sender}, {e.IsFocused}");
    }
}
