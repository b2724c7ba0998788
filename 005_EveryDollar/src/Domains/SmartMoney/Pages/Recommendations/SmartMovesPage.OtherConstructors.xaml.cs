/*
 * Offers three ways to build the smart moves page: with no binding context, bound directly to a
 * list view model, or bound to a list view model built from a budget view model.
 */
using Microsoft.Extensions.DependencyInjection;
using EveryDollar.Domains.SmartMoney.ViewModels;
using EveryDollar.ViewModels;

namespace EveryDollar.Domains.SmartMoney.Pages.Recommendations
{
    public partial class SmartMovesPage : ContentPage
    {
        public SmartMovesPage()
        {
            InitializeComponent();
        }

        public SmartMovesPage(SmartMovesListViewModel viewModel)
        {
            InitializeComponent();
            BindingContext = viewModel;
        }

        public SmartMovesPage(SmartMoneyBudgetViewModel viewModel)
        {
            InitializeComponent();
            // The budget view model is not bound itself; it is wrapped in a new list view model
            // for display.
            var displayViewModel = new SmartMovesListViewModel(viewModel);
            BindingContext = displayViewModel;
        }
    }
}
