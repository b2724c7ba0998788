/*
 * Code-behind for a ContentView whose content is defined in its XAML markup.
 */
using EveryDollar.Shared.CustomerEngagement.Views;

namespace EveryDollar.Domains.Budget.Templates.BudgetItemCell;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class GuidanceBudgetItemCellTemplate : ContentView
{
    public GuidanceBudgetItemCellTemplate()
    {
        // Loads that markup into this view; construction does nothing else.
        InitializeComponent();
    }
}
