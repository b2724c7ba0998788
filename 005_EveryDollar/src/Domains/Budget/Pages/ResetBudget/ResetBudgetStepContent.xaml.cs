/*
 * Code-behind for a MAUI content view that loads its XAML-defined layout when constructed.
 */
namespace EveryDollar.Domains.Budget.Pages.ResetBudget {
    public partial class ResetBudgetStepContent : global::Microsoft.Maui.Controls.ContentView {

        public ResetBudgetStepContent() {
            InitializeComponent();
        }
    }
}
