/*
 * A MAUI grid control whose close command navigates the app's Shell back one page.
 */
namespace EveryDollar.Domains.Budget.Views.Budget;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls.Shapes;

public partial class ResetBudgetPlannedAmountsGrid : Grid
{
    /// <summary>
    /// The ".." route pops the current Shell page, returning to the previous one.
    /// </summary>
    public AsyncRelayCommand CloseCommand { get; } = new AsyncRelayCommand(() => Shell.Current.GoToAsync(".."));

    public ResetBudgetPlannedAmountsGrid()
    {
        InitializeComponent();
    }
}
