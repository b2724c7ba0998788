/*
 * Code-behind for a goal budget item cell that derives from DroppableBudgetItemCell and adds
 * nothing beyond loading its XAML-defined layout.
 */
using EveryDollar.Domains.Budget.Behaviors;
using EveryDollar.Shared.Controls;
using EveryDollar.Shared.Converters;
using EveryDollar.Shared.Converters.Syncfusion;
using Lorrivik.DesignSystem.Mobile.Converters;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Domains.Budget.Templates.BudgetItemCell;

public partial class GoalBudgetItemCellTemplate : DroppableBudgetItemCell
{
    public GoalBudgetItemCellTemplate()
    {
        // Builds the elements declared in the paired XAML; named element fields remain null until
        // this call runs.
        InitializeComponent();
    }
}
