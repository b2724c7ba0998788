/*
 * A MAUI content view whose XAML layout is compiled at build time.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Domains.Budget.Templates.BudgetItemActivity
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BudgetItemFillRateActivityTemplate : ContentView
    {
        public BudgetItemFillRateActivityTemplate()
        {
            // Builds the children declared in the paired XAML; without this call the view stays
            // empty.
            InitializeComponent();
        }
    }
}
