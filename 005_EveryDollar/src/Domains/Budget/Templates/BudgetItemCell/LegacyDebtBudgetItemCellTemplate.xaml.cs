/*
 * Code-behind for a XAML cell template that extends DroppableBudgetItemCell and adds no logic of
 * its own.
 */
using System.Diagnostics.CodeAnalysis;
using EveryDollar.Domains.Budget.Behaviors;

namespace EveryDollar.Domains.Budget.Templates.BudgetItemCell;

[SuppressMessage("ReSharper", "UnusedMember.Global")]
public partial class LegacyDebtBudgetItemCellTemplate : DroppableBudgetItemCell
{
    public LegacyDebtBudgetItemCellTemplate()
    {
        // Builds the elements declared in the paired XAML markup.
        InitializeComponent();
    }
}
