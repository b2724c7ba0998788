/*
 * Vertical layout whose generated reset command sends the app shell to the ResetBudgetPage route.
 */
using CommunityToolkit.Mvvm.Input;

namespace EveryDollar.Domains.Budget.Views.Budget;

public partial class BudgetListFooterView : VerticalStackLayout
{
    public BudgetListFooterView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Generates a ResetTappedCommand property for the XAML to bind.
    /// </summary>
    [RelayCommand]
    private async Task ResetTappedAsync()
    {
        await Shell.Current.GoToAsync("ResetBudgetPage");
    }
}
