/*
 * Tracks the favorite budget items of the budget for the current calendar month and republishes
 * their changes. The constructor loads Favorites and then listens to the budgets model. Whenever
 * the selected budget changes, it drops its handlers and reattaches them only if the selected
 * budget is the current-month one. While attached, a FavoriteBudgetItems change replaces
 * Favorites, and any property change on a favorite item raises FavoriteUpdated with that item.
 * Dispose detaches all three kinds of handler.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Domains.UserDashboard.Events;

namespace EveryDollar.Domains.UserDashboard.Models;

public class FavoritesDashboardModel : ObservableObject, IFavoritesDashboardModel
{
    private readonly IBudgetsModel budgetsModel;
    private IBudgetModel? currentBudget;
    private IList<IBudgetItemModel> favorites = new List<IBudgetItemModel>();

    public FavoritesDashboardModel(IBudgetsModel budgetsModel)
    {
        this.budgetsModel = budgetsModel;

        UpdateFavorites();

        this.budgetsModel.PropertyChanged += OnBudgetsModelPropertyChanged;

        ResubscribeToCurrentBudgetModelPropertyChangedEvents();
    }

    public event EventHandler<FavoriteUpdatedEventArgs>? FavoriteUpdated;

    public IList<IBudgetItemModel> Favorites
    {
        get => favorites;
        private set => SetProperty(ref favorites, value);
    }

    /// <summary>
    /// Resolved on first use and then cached, so it stays the budget of the month in which it was
    /// first read.
    /// </summary>
    private IBudgetModel CurrentBudget => currentBudget ??= GetCurrentBudget();

    public void Dispose()
    {
        UnsubscribeFromCurrentBudgetFavoriteBudgetItems();
        CurrentBudget.PropertyChanged -= OnCurrentBudgetPropertyChanged;

        budgetsModel.PropertyChanged -= OnBudgetsModelPropertyChanged;
    }

    private IBudgetModel GetCurrentBudget()
    {
        // Matches a budget whose Month equals the first of today's month at midnight; for example,
        // on the 17th it looks for the 1st. If no budget matches, this throws, which also makes
        // the constructor fail.
        return budgetsModel.Budgets.FirstOrDefault(b => b.Month == new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1))
               ?? throw new InvalidOperationException("No current budget found");
    }

    private void OnBudgetsModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(budgetsModel.SelectedBudget))
        {
            ResubscribeToCurrentBudgetModelPropertyChangedEvents();
        }
    }

    private void OnCurrentBudgetPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IBudgetModel.FavoriteBudgetItems))
        {
            UpdateFavorites();
        }
    }

    private void OnFavoritePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only a sender that is a budget item is forwarded; other senders are ignored.
        if (sender is IBudgetItemModel updatedFavorite)
        {
            FavoriteUpdated?.Invoke(this, new FavoriteUpdatedEventArgs(updatedFavorite));
        }
    }

    private void UpdateFavorites()
    {
        Favorites = CurrentBudget.FavoriteBudgetItems;
    }

    private void ResubscribeToCurrentBudgetModelPropertyChangedEvents()
    {
        // Detaching before attaching keeps repeated selection changes from stacking duplicate
        // handlers. If the selected budget is another month, the handlers stay off and favorites
        // stop updating.
        UnsubscribeFromCurrentBudgetFavoriteBudgetItems();
        CurrentBudget.PropertyChanged -= OnCurrentBudgetPropertyChanged;

        // Resubscribe to the current budget's PropertyChanged event if it's the currently selected budget
        if (budgetsModel.SelectedBudget.Id == CurrentBudget.Id)
        {
            CurrentBudget.PropertyChanged += OnCurrentBudgetPropertyChanged;
            SubscribeToCurrentBudgetFavoriteBudgetItems();
        }
    }

    private void SubscribeToCurrentBudgetFavoriteBudgetItems()
    {
        foreach (IBudgetItemModel budgetItem in CurrentBudget.FavoriteBudgetItems)
        {
            budgetItem.PropertyChanged += OnFavoritePropertyChanged;
        }
    }

    private void UnsubscribeFromCurrentBudgetFavoriteBudgetItems()
    {
        foreach (IBudgetItemModel budgetItem in CurrentBudget.FavoriteBudgetItems)
        {
            budgetItem.PropertyChanged -= OnFavoritePropertyChanged;
        }
    }
}
