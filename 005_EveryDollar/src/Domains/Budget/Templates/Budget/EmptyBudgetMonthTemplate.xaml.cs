/*
 * MAUI content view whose visual tree is defined in its XAML, compiled at build time.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Domains.Budget.Templates.Budget;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class EmptyBudgetMonthTemplate : ContentView
{
    public EmptyBudgetMonthTemplate()
    {
        // Builds the XAML-defined children; without this call the view renders empty.
        InitializeComponent();
    }
}
