/*
 * MAUI view whose whole content is declared in its XAML.
 */
using Microsoft.Maui.Controls;

namespace EveryDollar.Domains.Budget.Pages.ResetBudget;

public partial class FinishStepContent : ContentView {
	public FinishStepContent() {
		// Loads that XAML; named elements exist only after this.
		InitializeComponent();
	}
}
