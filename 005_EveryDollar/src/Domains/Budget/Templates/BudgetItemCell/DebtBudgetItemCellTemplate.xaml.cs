/*
 * Runs the base drop handling for a transaction dropped on this budget item cell, then asks the
 * smart money eligibility service to trigger its eligible event if the cell is bound to an
 * editable budget item.
 */
using EveryDollar.Common;
using EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell;
using EveryDollar.Shared.Controls;
using EveryDollar.Shared.Controls.DragAndDrop;
using EveryDollar.Shared.SmartMoney;
using EveryDollar.Shared.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System;
using System.Threading.Tasks;

namespace EveryDollar.Domains.Budget.Templates.BudgetItemCell;

public partial class DebtBudgetItemCellTemplate : DroppableBudgetItemCell
{
    private readonly ISmartMoneyEligibilityService smartMoneyEligibilityService;

    public DebtBudgetItemCellTemplate()
    {
        InitializeComponent();

        // GetRequiredService throws if the service is not registered, so the cell cannot be built
        // without it.
        smartMoneyEligibilityService = Startup.ServiceProvider.GetRequiredService<ISmartMoneyEligibilityService>();
    }

    public override async void SendDropped(TransactionDragAndDropEventArgs eventArgs)
    {
        base.SendDropped(eventArgs);

        if (BindingContext is IEditableBudgetItemViewModel)
        {
            // Nothing runs after this await, so resuming off the UI thread touches no view state.
            await smartMoneyEligibilityService.TriggerEligibleEvent().ConfigureAwait(false);
        }
    }
}
