/*
 * A MAUI Grid whose layout lives in its paired, precompiled XAML markup.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Domains.Budget.Views.BudgetItem;

/// <summary>
/// Displays a deleted snowball debt
/// </summary>
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class BudgetItemDeletedSnowballDebtGrid : Grid
{
    public BudgetItemDeletedSnowballDebtGrid()
    {
        // Loads the markup's child views, which do not exist before this call.
        InitializeComponent();
    }
}
