/*
 * Builds the header for a grouped list from the first item of the bound Syncfusion GroupResult. On
 * each new group binding it disposes the previous header view model and picks a new one by that
 * item's type. It then sizes the row from the header's visibility. Detaching the view from its
 * parent also disposes the view model. The budget view state is resolved once from the service
 * provider and passed to budget item headers.
 */
using CommunityToolkit.Maui.Converters;
using EveryDollar.Domains.Budget.ViewModels.Budget;
using EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell;
using EveryDollar.Domains.Budget.ViewModels.SelectBudgetItems;
using EveryDollar.Shared.ErrorHandling;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Xaml;
using Syncfusion.Maui.DataSource.Extensions;

namespace EveryDollar.Domains.Budget.Views.Budget
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BudgetItemGroupHeaderViewOld
    {
        /// <summary>
        /// Resolved in the constructor and shared with every budget item header view model this
        /// view creates.
        /// </summary>
        private readonly IBudgetViewStateViewModel budgetViewStateViewModel;
        private IBudgetItemGroupHeaderCellViewModel? cellViewModel;

        public IBudgetItemGroupHeaderCellViewModel? CellViewModel
        {
            get => cellViewModel;
            set
            {
                // Change notification is raised only when a different instance is assigned.
                if (cellViewModel != value)
                {
                    cellViewModel = value;
                    OnPropertyChanged();
                }
            }
        }

        public BudgetItemGroupHeaderViewOld()
        {
            InitializeComponent();

            budgetViewStateViewModel =
                Startup.ServiceProvider.GetRequiredService<IBudgetViewStateViewModel>();
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();

            // A null parent after this call means the view was detached, so the current header
            // view model is disposed.
            if (Parent is null)
            {
                CellViewModel?.Dispose();
            }
        }

        protected override void OnBindingContextChanged()
        {
            if (BindingContext is GroupResult group)
            {
                CellViewModel?.Dispose();

                EveryDollarErrorHandler.ExecuteWithErrorHandling(() =>
                {
                    // First throws on an empty group, inside the error-handling wrapper.
                    var innerItem = group.Items.Cast<object>().First();

                    CellViewModel = innerItem switch
                    {
                        SelectBudgetItemCellViewModel =>
                            new SelectBudgetItemGroupHeaderCellViewModel((string)group.Key),
                        IBudgetItemCellViewModel budgetItemCellViewModel =>
                            new BudgetItemCellGroupHeaderCellViewModel(
                                budgetItemCellViewModel.GroupName,
                                budgetItemCellViewModel is IncomeBudgetItemCellViewModel,
                                budgetViewStateViewModel),
                        _ => throw new Exceptions.ViewModelTypeNotFoundException(
                            $"The header view model for the Cell View Model type {innerItem.GetType().Name} was not found."),
                    };

                    // A hidden header collapses the row to zero height; a visible one requests 50.
                    HeightRequest = CellViewModel.IsHeaderVisible ? 50 : 0;
                });
            }

            base.OnBindingContextChanged();
        }
    }
}
