/*
 * Chooses each activity row's layout from the item's runtime type: fill-rate view models get the
 * fill-rate template, and allocation view models get the allocation template.
 */
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Domains.Budget.ViewModels.BudgetItem;
using Microsoft.Maui.Controls;

namespace EveryDollar.Domains.Budget.Templates.BudgetItemActivity;

public class BudgetItemActivityTemplateSelector : DataTemplateSelector
{
    private readonly DataTemplate allocationTemplate = new(typeof(BudgetItemAllocationActivityTemplate));
    private readonly DataTemplate fillRateTemplate = new(typeof(BudgetItemFillRateActivityTemplate));

    protected override DataTemplate? OnSelectTemplate(object item, BindableObject? container)
    {
        // Any other item, including null, gets no template.
        return item is BudgetItemActivityFillRateViewModel
            ? fillRateTemplate
            : item is BudgetItemActivityAllocationViewModel
                ? allocationTemplate
                : null;
    }
}
