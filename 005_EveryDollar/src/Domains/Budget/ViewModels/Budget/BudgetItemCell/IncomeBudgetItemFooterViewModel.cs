/*
 * Footer for the income group. Creation and navigation come from the base footer, and this class
 * only replaces the add-button label with the income text.
 */
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Shared.Navigation;

namespace EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell;

public class IncomeBudgetItemFooterViewModel : BudgetItemFooterViewModelBase
{
    private const string IncomeAddLabel = "Add Income";

    public IncomeBudgetItemFooterViewModel(
        ICreateBudgetItemModel createBudgetItemModel,
        INavigationService navigationService)
        : base(createBudgetItemModel, navigationService)
    {
    }

    public override string AddLabel => IncomeAddLabel;
}
