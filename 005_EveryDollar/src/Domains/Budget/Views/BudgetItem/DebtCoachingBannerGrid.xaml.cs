/*
 * Wraps a bound snowball debt item in a banner view model built with the selected budget, records
 * a tap and opens the view model's learn-more link, and disposes that view model once the control
 * loses its parent.
 */
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Domains.Budget.ViewModels.BudgetItem;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.ApplicationModel;
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Loggers.Mobile.Events;

namespace EveryDollar.Domains.Budget.Views.BudgetItem;

public partial class DebtCoachingBannerGrid
{
    private DebtCoachingBannerViewModel? viewModel;

    public DebtCoachingBannerGrid()
    {
        InitializeComponent();
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        // Assigning BindingContext below re-enters this method, but the view model is not a debt
        // item, so the branch is skipped and no loop occurs.
        if (BindingContext is ISnowballDebtBudgetItemModel bindingContext)
        {
            var budgetsModel = Startup.ServiceProvider.GetRequiredService<IBudgetsModel>();
            BindingContext = viewModel = new DebtCoachingBannerViewModel(budgetsModel.SelectedBudget, bindingContext);
        }
    }

    [RelayCommand]
    private async Task LearnMoreAsync()
    {
        // Without a bound debt item there is no link, so nothing is tracked.
        if (viewModel == null)
        {
            return;
        }

        new ElementTapped
        {
            Screen = "BudgetItemDetails", Element = "LearnMoreLabel"
        }.Track();
        await Browser.OpenAsync(viewModel.LearnMoreUrl);
    }

    protected override void OnParentSet()
    {
        base.OnParentSet();
        // A null Parent means the control was detached.
        if (Parent == null)
        {
            viewModel?.Dispose();
        }
    }
}
