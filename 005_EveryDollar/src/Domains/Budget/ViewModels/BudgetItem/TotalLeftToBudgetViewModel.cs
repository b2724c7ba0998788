/*
 * Shows how much is left to budget while one item's planned amount is being edited, before that
 * edit is saved. It recomputes whenever the edited amount, the budget's total or the item's saved
 * amount changes, and Dispose removes its two event subscriptions.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using System.ComponentModel;

namespace EveryDollar.Domains.Budget.ViewModels.BudgetItem;

public class TotalLeftToBudgetViewModel : ObservableObject, IDisposable
{
    /// <summary>
    /// Adds back the item's saved amount so that the edited amount replaces it. With 200 left, 50
    /// saved and 120 being edited, the result is 130; editing 300 instead gives -50.
    /// </summary>
    public decimal TotalLeftToBudget =>
        budget.TotalLeftToBudget + budgetItem.PlannedAmount - CurrentAmountPlanned;

    /// <summary>
    /// Zero counts as left to budget; only a negative total reads as over budget.
    /// </summary>
    public string TotalLeftToBudgetText => TotalLeftToBudget >= 0 ? "Left to Budget" : "Over Budget";

    private readonly IBudgetModel budget;
    private readonly IBudgetItemModel budgetItem;
    /// <summary>
    /// The amount being edited, which starts at the value the caller passes in and is separate from
    /// the item's saved amount.
    /// </summary>
    private decimal currentAmountPlanned;

    public TotalLeftToBudgetViewModel(
        IBudgetModel budget,
        IBudgetItemModel budgetItem,
        decimal currentAmountPlanned)
    {
        this.budget = budget;
        this.budgetItem = budgetItem;
        this.currentAmountPlanned = currentAmountPlanned;

        this.budget.PropertyChanged += OnBudgetPropertyChanged;
        this.budgetItem.PropertyChanged += OnBudgetItemPropertyChanged;
    }

    public decimal CurrentAmountPlanned
    {
        get => currentAmountPlanned;
        set
        {
            if (SetProperty(ref currentAmountPlanned, value))
            {
                NofifyTotalsChanged();
            }
        }
    }

    public void Dispose()
    {
        budget.PropertyChanged -= OnBudgetPropertyChanged;
        budgetItem.PropertyChanged -= OnBudgetItemPropertyChanged;

        GC.SuppressFinalize(this);
    }

    private void OnBudgetPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // The budget's other property changes are ignored, because only its total affects the
        // result.
        if (e.PropertyName == nameof(IBudgetModel.TotalLeftToBudget))
        {
            NofifyTotalsChanged();
        }
    }

    private void OnBudgetItemPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IBudgetItemModel.PlannedAmount))
        {
            NofifyTotalsChanged();
        }
    }

    private void NofifyTotalsChanged()
    {
        OnPropertyChanged(nameof(TotalLeftToBudget));
        OnPropertyChanged(nameof(TotalLeftToBudgetText));
    }
}
