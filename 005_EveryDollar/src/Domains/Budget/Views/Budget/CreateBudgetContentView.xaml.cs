/*
 * Builds the budget-creation view and binds it to a view model resolved from the app's service
 * container.
 */
using EveryDollar.Domains.Budget.ViewModels.Budget;

namespace EveryDollar.Domains.Budget.Views.Budget;

public partial class CreateBudgetContentView : ContentView
{
	public CreateBudgetContentView()
	{
		InitializeComponent();
		
		// Set after InitializeComponent so the elements created from XAML already exist and
		// inherit this context.
		BindingContext = Startup.ServiceProvider.GetRequiredService<CreateBudgetViewModel>();
	}
}
