using EveryDollar.Domains.Budget.ViewModels.BudgetItem;

namespace EveryDollar.Domains.Budget.Pages;

[QueryProperty(nameof(BudgetItemId), nameof(BudgetItemId))]
public partial class BudgetItemGoalDetailsPage : ContentPage
{
}
