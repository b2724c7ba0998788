/*
 * Builds the header for a group of budget item cells by creating a header view model from the
 * bound group and its first cell, and disposes that model when it is replaced or the view is
 * detached; hidden headers collapse to zero height.
 */
namespace EveryDollar.Domains.Budget.Views.Budget;

using Exceptions;
using Microsoft.Extensions.DependencyInjection;
using global::EveryDollar.Shared.ErrorHandling;
using ViewModels.Budget;
using ViewModels.Budget.BudgetItemCell;
using ViewModels.SelectBudgetItems;

public partial class BudgetItemGroupHeaderView
{
    /// <summary>
    /// Resolved once in the constructor and handed to every budget item header model created here.
    /// </summary>
    readonly IBudgetViewStateViewModel budgetViewStateViewModel;
    IBudgetItemGroupHeaderCellViewModel? cellViewModel;
    public IBudgetItemGroupHeaderCellViewModel? CellViewModel
    {
        get => cellViewModel;
        set
        {
            if (cellViewModel != value)
            {
                cellViewModel = value;
                OnPropertyChanged();
            }
        }
    }
    
    public BudgetItemGroupHeaderView()
    {
        InitializeComponent();
        budgetViewStateViewModel = Startup.ServiceProvider.GetRequiredService<IBudgetViewStateViewModel>();
    }

    protected override void OnParentSet()
    {
        base.OnParentSet();

        // A null parent means the view was removed, so its header model is disposed.
        if (Parent is null)
        {
            CellViewModel?.Dispose();
        }
    }

    protected override void OnBindingContextChanged()
    {
        object? context = BindingContext;
        if (context is GroupedBudgetItemCells group)
        {
            // dispose the previous CellViewModel
            CellViewModel?.Dispose();

            EveryDollarErrorHandler.ExecuteWithErrorHandling(() =>
            {
                // Only the first cell picks the header type: select cells get a select header,
                // other budget item cells get one flagged as income or not, and anything else
                // throws.
                CellViewModel = group[0] switch
                {
                    SelectBudgetItemCellViewModel =>
                        new SelectBudgetItemGroupHeaderCellViewModel(group.GroupName),
                    
                    IBudgetItemCellViewModel viewModel => 
                        new BudgetItemCellGroupHeaderCellViewModel(
                            viewModel.GroupName, 
                            viewModel is IncomeBudgetItemCellViewModel, 
                            budgetViewStateViewModel),
                    
                    _ => throw new ViewModelTypeNotFoundException("The header view model for the Cell View Model type \"null\" was not found.")
                };
                
                // this removes the spacing for hidden headers
                HeightRequest = CellViewModel.IsHeaderVisible ? 50 : 0;
            });
        }
        base.OnBindingContextChanged();
    }
}
