/*
 * Footer view for a debt budget group whose command navigates to the snowball debt details page
 * with a create flag.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.Budget.ViewModels.Budget;
using EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Domains.Budget.Templates.BudgetItemCell;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class DebtBudgetGroupFooterTemplate : Grid
{
    public DebtBudgetGroupFooterTemplate()
    {
        // Set before InitializeComponent so the command already exists when the XAML is loaded.
        AddDebtCommand = new AsyncRelayCommand(AddDebtAsync);
        InitializeComponent();
    }

    public IAsyncRelayCommand AddDebtCommand { get; }  

    /// <summary>
    /// The relative "./" route is resolved against the current Shell location, and
    /// CreateSnowballDebt=true is passed to the page as a query parameter.
    /// </summary>
    private async Task AddDebtAsync() => await Shell.Current.GoToAsync("./BudgetItemSnowballDebtDetailsPage?CreateSnowballDebt=true"); 
}
