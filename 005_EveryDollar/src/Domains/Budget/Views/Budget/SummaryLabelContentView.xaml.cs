/*
 * Wraps each new budget-model binding context in a fresh summary view model bound to the inner
 * container.
 */
namespace EveryDollar.Domains.Budget.Views.Budget;

using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.ViewModels.Budget;

public partial class SummaryLabelContentView
{
    private SummaryLabelViewModel viewModel = null!;

    public SummaryLabelContentView()
    {
        this.InitializeComponent();
    }

    protected override void OnBindingContextChanged()
    {
        if (this.BindingContext is IBudgetModel model)
        {
            // Dispose the replaced view model first; the null check covers the first binding.
            this.viewModel?.Dispose();
            this.SummaryLabelContainer.BindingContext = this.viewModel = new SummaryLabelViewModel(model);
        }
    }
}
