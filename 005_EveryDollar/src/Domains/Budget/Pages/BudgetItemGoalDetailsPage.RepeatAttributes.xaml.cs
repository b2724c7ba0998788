using EveryDollar.Domains.Budget.ViewModels.BudgetItem;
using EveryDollar.Shared.Controls;
using EveryDollar.Shared.Converters;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Domains.Budget.Pages;

[XamlCompilation(XamlCompilationOptions.Compile)]
[QueryProperty(nameof(BudgetItemGoalDetailsPageViewModel.BudgetItemId), nameof(BudgetItemId))]
public partial class BudgetItemGoalDetailsPage : ContentPage
{
}
