/*
 * Hosts the budget item list as a scroll view that pulls its models, error handler and view model
 * from the app service provider. A refresh command reloads transactions alongside fill plans and
 * budget, sends any failure to the error handler and then runs the caller's completion callback. A
 * delete command turns away null or undeletable items, with an alert chosen by item type, and
 * otherwise hands the item to the view model. A flag blocks overlapping deletes, and a
 * split-transaction error is shown as an alert.
 */
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Controls.BudgetScrollView;
using EveryDollar.Domains.Budget.Exceptions.Budget;
using EveryDollar.Domains.Budget.ViewModels;
using EveryDollar.Domains.Budget.ViewModels.Budget;
using EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell;
using EveryDollar.Domains.PaycheckPlanning.Models;
using EveryDollar.Domains.Transactions.Models;
using EveryDollar.Shared;
using EveryDollar.Shared.ErrorHandling;
using EveryDollar.Shared.Extensions;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.Budget.Views.Budget;

public partial class BudgetItemsRefreshView : BudgetScrollView, IDisposable
{
    /// <summary>
    /// Button text for the split-transaction alert.
    /// </summary>
    private const string DoneAction = "Done";
    private readonly IPlanModel planModel;
    private readonly IBudgetItemsRefreshViewModel viewModel;
    private readonly ITransactionsModel transactionsModel;
    private readonly IErrorHandler errorHandler;
    /// <summary>
    /// True while a view model delete is awaited, so a repeat invocation returns early.
    /// </summary>
    private bool isDeleting;

    public BudgetItemsRefreshView()
    {
        transactionsModel = Startup.ServiceProvider.GetRequiredService<ITransactionsModel>();
        errorHandler = Startup.ServiceProvider.GetRequiredService<IErrorHandler>();
        planModel = Startup.ServiceProvider.GetRequiredService<IPlanModel>();
        // Created before InitializeComponent so bindings made there find the command already set.
        DeleteCommand = new AsyncRelayCommand<IEditableBudgetItemViewModel>(DeleteBudgetItemAsync);
        InitializeComponent();
        // The same instance serves as binding context and as the target of refresh and delete
        // calls.
        BindingContext = viewModel = Startup.ServiceProvider.GetRequiredService<IBudgetItemsRefreshViewModel>();
    }

    public IAsyncRelayCommand DeleteCommand { get; }

    public void Dispose()
    {
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The toolkit generates a RefreshCommand whose parameter is the completion callback.
    /// </summary>
    [RelayCommand]
    private async Task RefreshAsync(Action completion)
    {
        try
        {
            // The transactions refresh runs concurrently with the plan-then-budget chain, and a
            // fault from either reaches the catch.
            await Task.WhenAll(
                transactionsModel.RefreshTransactionsAsync(CancellationToken.None),
                RefreshPlansAndBudgetAsync()
            );
        }
        catch (Exception error)
        {
            await errorHandler.HandleErrorAsync(error);
        }
        finally
        {
            // Runs on success and on failure, so the caller's refresh state always ends.
            completion();
        }
    }

    private async Task RefreshPlansAndBudgetAsync()
    {
        await planModel.RefreshFillPlansAsync(CancellationToken.None);
        // Starts only after the fill plan refresh has finished.
        await viewModel.RefreshAsync();
    }

    private async Task DeleteBudgetItemAsync(IEditableBudgetItemViewModel? budgetItemCellViewModel, CancellationToken cancellationToken)
    {
        // A null command parameter is ignored.
        if (budgetItemCellViewModel == null)
        {
            return;
        }

        if (!budgetItemCellViewModel.CanDelete)
        {
            // Arms are tested in order, and any other undeletable item gets the generic debt
            // message.
            var alertMessage = budgetItemCellViewModel switch
            {
                DeletedSnowballDebtBudgetItemCellViewModel => AlertMessage.DebtAlreadyDeleted,
                SnowballDebtBudgetItemCellViewModel => AlertMessage.SnowballDebtNotDeletable,
                _ => AlertMessage.CantDeleteDebt,
            };
            await Application.Current!.MainPage!.DisplayAlert(alertMessage);

            return;
        }

        await DeleteBudgetItemPrompt(budgetItemCellViewModel, cancellationToken);
    }

    [SuppressMessage("Design", "CA1031:Do not catch general exception types", Justification = "User input and something we have to address, will escalate upwards if refresh failes to occur")]
    private async Task DeleteBudgetItemPrompt(IEditableBudgetItemViewModel budgetItemCellViewModel, CancellationToken cancellationToken)
    {
        try
        {
            if (this.isDeleting)
            {
                return;
            }

            this.isDeleting = true;
            await viewModel.DeleteAsync(budgetItemCellViewModel, cancellationToken);
        }
        catch (BudgetItemNotInBudgetException)
        {
            // No-op
        }
        catch (BudgetItemSplitTransactionException exception)
        {
            // A null confirmation becomes an empty message.
            string message = BudgetItemViewModelHelpers.GetDeleteSplitTransactionsConfirmation(exception.NumberOfSplitTransactions) ?? "";
            // The title quotes the item label, e.g. Delete "Groceries".
            await Application.Current!.MainPage!.DisplayAlert(@$"Delete ""{budgetItemCellViewModel.Label}""", message, DoneAction);
        }
        finally
        {
            // Cleared after the delete completes or throws.
            this.isDeleting = false;
        }
    }
}
