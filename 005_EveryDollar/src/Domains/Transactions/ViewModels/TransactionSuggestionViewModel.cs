/*
 * Holds the one suggestion shown while a transaction coin is handled. For premium users,
 * ProcessCoinViewModel looks up a suggestion by the coin's merchant. TransactionCoinDrop hides it,
 * and TransactionCoinDropped clears its values.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Common.Budget;
using EveryDollar.Common.User;
using EveryDollar.Domains.Transactions.Services;

namespace EveryDollar.Domains.Transactions.ViewModels;

public class TransactionSuggestionViewModel : ObservableObject
{
    private ITransactionSuggestionService suggestionService;
    private IUserModel userModel;
    private Suggestion suggestion;
    private bool isVisible;
    private string budgetItemName;

    public TransactionSuggestionViewModel(
        ITransactionSuggestionService suggestionService,
        IUserModel userModel)
    {
        this.suggestionService = suggestionService;
        this.userModel = userModel;
    }

    public Suggestion Suggestion
    {
        get => suggestion;
        private set => SetProperty(ref suggestion, value);
    }

    public string BudgetItemName
    {
        get => budgetItemName;
        private set => SetProperty(ref budgetItemName, value);
    }

    public bool IsVisible
    {
        get => isVisible;
        private set => SetProperty(ref isVisible, value);
    }

    public void ProcessCoinViewModel(ITransactionCoinViewModel coinViewModel)
    {
        // For non-premium users the current state stays as it is.
        if (!userModel.IsPremium)
        {
            return;
        }

        Suggestion = suggestionService.GetSuggestion(coinViewModel.Merchant);
        BudgetItemName = Suggestion?.BudgetItemName;
        // Visible only when the merchant has a suggestion.
        IsVisible = Suggestion is not null;
    }

    public void TransactionCoinDrop()
    {
        // Hides without clearing, so Suggestion and BudgetItemName remain until
        // TransactionCoinDropped runs.
        IsVisible = false;
    }

    public void TransactionCoinDropped()
    {
        Suggestion = null;
        BudgetItemName = null;
    }
}
