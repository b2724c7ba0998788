/*
 * A reusable MAUI content view whose layout is defined in compiled XAML.
 */
using Microsoft.Maui.Controls.Xaml;
namespace EveryDollar.Domains.Budget.Views.BudgetItem;
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class BudgetItemCarryoverFundView : ContentView
{
    /// <summary>
    /// InitializeComponent builds the XAML-declared elements; without it the view renders empty.
    /// </summary>
    public BudgetItemCarryoverFundView() => InitializeComponent();
}
