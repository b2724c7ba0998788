/*
 * Holds the debt type chosen on a picker page, starting from the type passed in and raising change
 * notification when the selection changes.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.Budget.Models;

namespace EveryDollar.Domains.Budget.ViewModels.BudgetItem;

public class SelectDebtTypePageViewModel : ObservableObject
{
    private DebtType selectedDebtType;

    public SelectDebtTypePageViewModel(DebtType debtType)
    {
        selectedDebtType = debtType;
    }

    public DebtType SelectedDebtType { get => selectedDebtType; set => SetProperty(ref selectedDebtType, value); }
}
