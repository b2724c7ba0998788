/*
 * Wraps a bound sinking-fund or expense budget item in a view model tied to the selected budget
 * and makes it the grid's binding context. Its command navigates relative to the current Shell
 * route, to fund details or a fund primer page.
 */
using global::System;
using global::System.Threading.Tasks;
using global::System.Windows.Input;
using global::CommunityToolkit.Mvvm.Input;
using global::EveryDollar.Domains.Budget.Models;
using global::EveryDollar.Domains.Budget.Models.BudgetItems;
using global::EveryDollar.Domains.Budget.ViewModels.BudgetItem;
using global::Microsoft.Extensions.DependencyInjection;
using global::Microsoft.Maui.Controls;
using global::Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Domains.Budget.Views.BudgetItem
{
	[global::Microsoft.Maui.Controls.Xaml.XamlCompilation(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
	public partial class BudgetItemFundGrid : global::Microsoft.Maui.Controls.Grid
	{
		BudgetItemFundViewModel viewModel;

		public BudgetItemFundGrid()
		{
			OpenFundOrFundPrimerPageCommand = new AsyncRelayCommand(OpenFundOrFundPrimerPageAsync);
			InitializeComponent();
		}

		public ICommand OpenFundOrFundPrimerPageCommand { get; set; }

		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();

			// Other contexts leave viewModel as it was, so the command still targets the last
			// wrapped item, or none.
			if (BindingContext is ISinkingFundBudgetItemModel or ExpenseBudgetItemModel)
			{
				IBudgetModel selectedBudget = Startup.ServiceProvider.GetRequiredService<IBudgetsModel>().SelectedBudget;
				BindingContext = viewModel = new BudgetItemFundViewModel(selectedBudget, (IBudgetItemModel)BindingContext);
			}
		}

		private async Task OpenFundOrFundPrimerPageAsync()
		{
			try
			{
				// Still null if no matching item was ever bound, making the command a no-op.
				if (viewModel == null)
				{
					return;
				}

				// For Id 42, a fund goes to BudgetItemFundDetailsPage?BudgetItemId=42; anything
				// else goes to the primer page with that query.
				if (viewModel.IsFund)
				{
					await Shell.Current.GoToAsync($"./BudgetItemFundDetailsPage?BudgetItemId={viewModel.Id}");
					return;
				}

				await Shell.Current.GoToAsync($"./BudgetItemFundPrimerPage?BudgetItemId={viewModel.Id}");
			}
			catch (Exception)
			{
			}
		}
	}
}
