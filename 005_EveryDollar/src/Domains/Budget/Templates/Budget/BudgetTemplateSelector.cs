/*
 * Picks one of three month-cell templates for each BudgetMonthCellViewModel item shown by a MAUI
 * items control, checking the selected state before the empty-Id state.
 */
using System;
using EveryDollar.Domains.Budget.ViewModels.Budget;
using Microsoft.Maui.Controls;

namespace EveryDollar.Domains.Budget.Templates.Budget;

public class BudgetTemplateSelector : DataTemplateSelector
{
    private readonly DataTemplate budgetMonthTemplate;
    private readonly DataTemplate emptyBudgetMonthTemplate;
    private readonly DataTemplate selectedBudgetMonthTemplate;

    /// <summary>
    /// Each template is created once here and the same instance is returned for every matching
    /// item.
    /// </summary>
    public BudgetTemplateSelector()
    {
        this.budgetMonthTemplate = new DataTemplate(typeof(BudgetMonthTemplate));
        this.emptyBudgetMonthTemplate = new DataTemplate(typeof(EmptyBudgetMonthTemplate));
        this.selectedBudgetMonthTemplate = new DataTemplate(typeof(SelectedBudgetMonthTemplate));
    }

    protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
    {
        if (item is BudgetMonthCellViewModel budgetMonthCellViewModel)
        {
            // Selection wins: a selected month whose Id is null or empty still gets the selected
            // template.
            if (budgetMonthCellViewModel.IsSelectedMonth)
            {
                return this.selectedBudgetMonthTemplate;
            }
            else if (String.IsNullOrEmpty(budgetMonthCellViewModel.Id))
            {
                return this.emptyBudgetMonthTemplate;
            }

            return this.budgetMonthTemplate;
        }

        // Items of any other type get no template.
        return null;
    }
}
