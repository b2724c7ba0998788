/*
 * Two-way favorite toggle for a budget item. Setting IsFavorite to a new value stores it locally
 * and asks the model to save it. When the model reports an IsFavorite change, the local field is
 * updated and IsFavorite is raised without saving again. Dispose removes the model subscription.
 */
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.Budget.Models.BudgetItems;

namespace EveryDollar.Domains.Budget.ViewModels.BudgetItem;

public class BudgetItemFavoriteViewModel : ObservableObject, IDisposable
{
    private readonly IBudgetItemModel budgetItem;
    private bool isFavorite;

    public BudgetItemFavoriteViewModel(IBudgetItemModel budgetItemModel)
    {
        budgetItem = budgetItemModel;
        isFavorite = budgetItemModel.IsFavorite;
        budgetItem.PropertyChanged += OnBudgetItemPropertyChanged;
    }

    public bool IsFavorite
    {
        get => isFavorite;
        set
        {
            // SetProperty returns false when the value is unchanged, so setting the same value
            // does not trigger another save.
            if (SetProperty(ref isFavorite, value))
            {
                SaveFavoriteAsync(value);
            }
        }
    }

    public void Dispose()
    {
        budgetItem.PropertyChanged -= OnBudgetItemPropertyChanged;
        GC.SuppressFinalize(this);
    }

    private void SaveFavoriteAsync(bool value) => budgetItem.SaveFavoriteAsync(value, CancellationToken.None);

    private void OnBudgetItemPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IBudgetItemModel.IsFavorite))
        {
            // Writing the field instead of the property skips the save, so a model-driven update
            // does not loop back into another save call.
            SetProperty(ref isFavorite, budgetItem.IsFavorite, nameof(IsFavorite));
        }
    }
}
