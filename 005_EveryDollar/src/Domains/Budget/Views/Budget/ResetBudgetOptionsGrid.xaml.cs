/*
 * A XAML-backed grid that exposes a close command for navigating back through Shell.
 */
using CommunityToolkit.Mvvm.Input;

namespace EveryDollar.Domains.Budget.Views.Budget;

public partial class ResetBudgetOptionsGrid : Grid
{
    public AsyncRelayCommand CloseCommand { get; }
    public ResetBudgetOptionsGrid()
    {
        // The Shell route ".." goes back one level in the navigation stack.
        CloseCommand = new AsyncRelayCommand(() => Shell.Current.GoToAsync(".."));
        InitializeComponent();
    }
}
