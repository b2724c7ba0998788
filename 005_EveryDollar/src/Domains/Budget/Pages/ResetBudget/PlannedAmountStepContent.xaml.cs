/*
 * MAUI view whose layout lives entirely in its XAML markup.
 */
using Microsoft.Maui.Controls;

namespace EveryDollar.Domains.Budget.Pages.ResetBudget;

public partial class PlannedAmountStepContent : ContentView {
	public PlannedAmountStepContent() {
		// Builds the markup's visual tree before the view is shown.
		InitializeComponent();
	}
}
