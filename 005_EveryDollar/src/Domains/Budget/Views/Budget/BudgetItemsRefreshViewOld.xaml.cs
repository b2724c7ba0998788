/*
 * Code-behind for a budget item list that supports pull-to-refresh and swipe-to-delete. The
 * constructor pulls its services from the static service provider, creates the delete command,
 * installs a patched item generator on the list and binds the view model. A refresh reloads
 * transactions at the same time as it reloads fill plans and then the budget, and any failure goes
 * to the error handler. Left swipes are allowed only for listed cell types. A delete either warns
 * that the item cannot be deleted or runs the delete, and then the row is redrawn.
 */
using System.Collections.Generic;
using CommunityToolkit.Mvvm.Input;
using Syncfusion.Maui.ListView;
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Controls.BudgetListView;
using EveryDollar.Domains.Budget.Controls.BudgetScrollView;
using EveryDollar.Domains.Budget.Exceptions.Budget;
using EveryDollar.Domains.Budget.Templates.BudgetItemCell;
using EveryDollar.Domains.Budget.ViewModels;
using EveryDollar.Domains.Budget.ViewModels.Budget;
using EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell;
using EveryDollar.Domains.PaycheckPlanning.Models;
using EveryDollar.Domains.Transactions.Models;
using EveryDollar.Shared.ErrorHandling;
using EveryDollar.Shared.Extensions;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.Budget.Views.Budget;

public partial class BudgetItemsRefreshViewOld : IDisposable
{
    const string CancelAction = "Cancel";

    const string DeleteAction = "Delete";

    const string DoneAction = "Done";

    /// <summary>
    /// Matched against the item's exact runtime type through GetType, so a derived type that is not
    /// listed here is still blocked from left swipes.
    /// </summary>
    private static readonly HashSet<Type> SwipeWhitelistTypes = new HashSet<Type>()
    {
        typeof(IncomeBudgetItemCellViewModel),
        typeof(ExpenseBudgetItemCellViewModel),
        typeof(SinkingFundBudgetItemCellViewModel),
        typeof(SnowballDebtBudgetItemCellViewModel),
        typeof(LegacyDebtBudgetItemCellViewModel),
        typeof(DeletedSnowballDebtBudgetItemCellViewModel)
    };

    private readonly IPlanModel planModel;
    private readonly IBudgetItemsRefreshViewModel viewModel;
    private readonly ITransactionsModel transactionsModel;
    private readonly IErrorHandler errorHandler;

    private bool isDeleting = false;

    public BudgetItemsRefreshViewOld()
    {
        transactionsModel = Startup.ServiceProvider.GetRequiredService<ITransactionsModel>();
        errorHandler = Startup.ServiceProvider.GetRequiredService<IErrorHandler>();
        planModel = Startup.ServiceProvider.GetRequiredService<IPlanModel>();
        // Created before InitializeComponent, so the get-only command already exists when the
        // markup is loaded.
        DeleteCommand = new AsyncRelayCommand<IEditableBudgetItemViewModel>(DeleteBudgetItemAsync);
        InitializeComponent();
        BudgetItemListView.ItemGenerator = new SyncfusionPatchedItemGenerator(BudgetItemListView);
        BudgetItemListView.Focus();
        // The view model is assigned last, and the refresh and delete paths depend on this field.
        BindingContext = viewModel = Startup.ServiceProvider.GetRequiredService<IBudgetItemsRefreshViewModel>();
    }

    public IAsyncRelayCommand DeleteCommand { get; }

    [RelayCommand]
    private async Task RefreshAsync(CancellationToken cancellationToken)
    {
        try
        {
            // Transactions refresh alongside the plan-and-budget chain. Inside that chain, fill
            // plans finish before the view model refreshes.
            await Task.WhenAll(
                transactionsModel.RefreshTransactionsAsync(cancellationToken),
                RefreshPlansAndBudgetAsync()
            );
        }
        catch (Exception ex)
        {
            // Awaiting WhenAll rethrows only the first failure, so at most one exception reaches
            // the handler per refresh.
            await errorHandler.HandleErrorAsync(ex);
        }

        async Task RefreshPlansAndBudgetAsync()
        {
            await planModel.RefreshFillPlansAsync(cancellationToken);
            await viewModel.RefreshAsync();
        }
    }

    private void OnSwipeStarting(object sender, SwipeStartingEventArgs e)
    {
        if (e.Direction == SwipeDirection.Left)
        {
            // Only left swipes are filtered. A swipe in any other direction always proceeds.
            e.Cancel = SwipeWhitelistTypes.Contains(e.DataItem.GetType()) == false;
        }
    }

    public BudgetScrollViewOld BudgetScrollView => BudgetItemScrollView;
    public BudgetListViewOld BudgetListView => BudgetItemListView;

    public void StopScrolling()
    {
        BudgetItemScrollView.StopScrolling();
    }

    public void Dispose()
    {
        GC.SuppressFinalize(this);
    }

    private async Task DeleteBudgetItemAsync(IEditableBudgetItemViewModel? budgetItemCellViewModel, CancellationToken cancellationToken)
    {
        if (budgetItemCellViewModel is null)
        {
            return;
        }

        // Read before deleting, because the item may leave DisplayItems. The value is -1 when
        // there is no data source or the item is not found.
        var indexOfItemBeingDeleted = BudgetItemListView.DataSource?.DisplayItems.IndexOf(budgetItemCellViewModel) ?? -1;

        if (!budgetItemCellViewModel.CanDelete)
        {
            // Arms are tried top down, and the first type that matches picks the message. Any
            // other undeletable item gets the generic debt message.
            var alertMessage = budgetItemCellViewModel switch
            {
                DeletedSnowballDebtBudgetItemCellViewModel _ => AlertMessage.DebtAlreadyDeleted,
                SnowballDebtBudgetItemCellViewModel _ => AlertMessage.SnowballDebtNotDeletable,
                _ => AlertMessage.CantDeleteDebt
            };
            await Application.Current.MainPage.DisplayAlert(alertMessage, "OK");
            BudgetItemListView.ResetSwipeItem(false);
        }
        else
        {
            await DeleteBudgetItemPrompt(budgetItemCellViewModel, cancellationToken);
        }

        // Redraws the single row at the saved index, whichever branch ran.
        BudgetItemListView.RefreshItem(indexOfItemBeingDeleted, indexOfItemBeingDeleted, true);
    }

    private async Task DeleteBudgetItemPrompt(IEditableBudgetItemViewModel? budgetItemCellViewModel, CancellationToken cancellationToken)
    {
        // The swipe is closed before the delete starts, so the row does not stay open behind the
        // alert.
        BudgetItemListView.ResetSwipeItem(false);
        try
        {
            // Prevents a second delete from starting while one is still awaiting the view model.
            if (isDeleting)
            {
                return;
            }

            isDeleting = true;
            await viewModel.DeleteAsync(budgetItemCellViewModel, cancellationToken);
        }
        catch (BudgetItemNotInBudgetException)
        {
        }
        catch (BudgetItemSplitTransactionException ex)
        {
            // Builds the message from the split-transaction count on the exception. A null result
            // is shown as an empty message.
            var confirmation = BudgetItemViewModelHelpers.GetDeleteSplitTransactionsConfirmation(ex.NumberOfSplitTransactions);
            await Application.Current.MainPage.DisplayAlert($"Delete \"{budgetItemCellViewModel.Label}\"", confirmation ?? "", DoneAction);
        }
        finally
        {
            isDeleting = false;
        }
    }
}
