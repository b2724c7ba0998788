/*
 * Exposes the budgets model's selected month, selected budget and debt-sync message flag to the
 * view, re-raising their change notifications from the model's PropertyChanged.
 * UpdateFavoritesAsync brings the favorites of the selected budget's items in line with a
 * comma-separated list of Ids. Dispose removes the subscription to the model.
 */
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Models.BudgetItems;

namespace EveryDollar.Domains.Budget.ViewModels.Budget;

public class BudgetsViewModel : ObservableObject, IDisposable
{
    private readonly IBudgetsModel budgetsModel;

    public BudgetsViewModel(IBudgetsModel budgetsModel)
    {
        this.budgetsModel = budgetsModel;
        this.budgetsModel.PropertyChanged += BudgetsModelPropertyChanged;
    }

    public DateTime? BudgetDate => budgetsModel.SelectedBudgetMonth;

    public IBudgetModel SelectedBudget => budgetsModel.SelectedBudget;

    public bool ShouldShowDebtSyncMigrationMessage => budgetsModel.ShouldShowDebtSyncMigrationMessage;

    public void ClearAreDebtsMigrated()
    {
        budgetsModel.ClearAreDebtsMigrated();
    }

    public void Dispose()
    {
        budgetsModel.PropertyChanged -= BudgetsModelPropertyChanged;
        GC.SuppressFinalize(this);
    }

    public async Task UpdateFavoritesAsync(string selectedIds, CancellationToken cancellationToken)
    {
        // A null or empty list returns without saving anything, so current favorites stay as they
        // are.
        if (string.IsNullOrEmpty(selectedIds))
        {
            return;
        }

        var selectedIdSet = new HashSet<string>(selectedIds.Split(','));
        var saveTasks = new List<Task>();

        // Only entries implementing IBudgetItemModel are checked, and only those whose state
        // differs are saved. For example, with "a,b" and items a (favorite), b (not favorite) and
        // c (favorite), b is saved as a favorite and c as not.
        foreach (var budgetItem in SelectedBudget.BudgetItems.OfType<IBudgetItemModel>())
        {
            var shouldBeFavorite = selectedIdSet.Contains(budgetItem.Id);

            if (budgetItem.IsFavorite != shouldBeFavorite)
            {
                saveTasks.Add(budgetItem.SaveFavoriteAsync(shouldBeFavorite, cancellationToken));
            }
        }

        // The saves run concurrently; WhenAll waits for all of them and rethrows if any one fails.
        await Task.WhenAll(saveTasks);
    }

    private void BudgetsModelPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(budgetsModel.SelectedBudgetMonth))
        {
            OnPropertyChanged(nameof(BudgetDate));
            OnPropertyChanged(nameof(SelectedBudget));
            return;
        }

       if (e.PropertyName == nameof(budgetsModel.ShouldShowDebtSyncMigrationMessage))
       {
           OnPropertyChanged(nameof(ShouldShowDebtSyncMigrationMessage));
       }
    }
}
