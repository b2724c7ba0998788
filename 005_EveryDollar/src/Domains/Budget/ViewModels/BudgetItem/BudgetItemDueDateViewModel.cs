/*
 * Exposes a budget item's id and due date for display, and re-raises DueDate whenever the model
 * reports that property changed while ignoring other changes. The model subscription starts in the
 * constructor and is removed in Dispose.
 */
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.Budget.Models.BudgetItems;

namespace EveryDollar.Domains.Budget.ViewModels.BudgetItem;

public class BudgetItemDueDateViewModel : ObservableObject, IDisposable
{
    private readonly IDueDateBudgetItemModel budgetItemModel;

    public BudgetItemDueDateViewModel(IDueDateBudgetItemModel budgetItemModel)
    {
        this.budgetItemModel = budgetItemModel;
        this.budgetItemModel.PropertyChanged += OnBudgetItemPropertyChanged;
    }

    public string Id => budgetItemModel.Id;

    public DateTime? DueDate => budgetItemModel.DueDate;

    public void Dispose()
    {
        budgetItemModel.PropertyChanged -= OnBudgetItemPropertyChanged;
        GC.SuppressFinalize(this);
    }

    private void OnBudgetItemPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IDueDateBudgetItemModel.DueDate))
        {
            OnPropertyChanged(nameof(DueDate));
        }
    }
}
