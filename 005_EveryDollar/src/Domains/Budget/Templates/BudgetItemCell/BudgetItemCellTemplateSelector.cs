/*
 * Maps each budget list row's view model to the visual template a virtualized list uses to draw
 * it. Each item, footer, ad or guidance view model resolves by runtime type to one shared static
 * DataTemplate. A favorite row is unwrapped to the view model it holds and resolved again. The six
 * droppable item-cell templates come from CreateTemplate, which wraps the cell in a swipe view
 * whose Delete action calls a command on the enclosing BudgetItemsRefreshView.
 */
using EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell;
using EveryDollar.Domains.Budget.Views.Budget;
using EveryDollar.Domains.Budget.Exceptions;
using EveryDollar.Domains.Budget.Templates.BudgetItemCell;
using EveryDollar.Shared.Extensions;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;
using EveryDollar.Shared.Behaviors;
using EveryDollar.Shared.Controls;
using CommunityToolkit.Maui.Markup;
using DataTemplate = Microsoft.Maui.Controls.DataTemplate;
using Grid = Microsoft.Maui.Controls.Grid;
using Label = Microsoft.Maui.Controls.Label;
using SwipeItems = Microsoft.Maui.Controls.SwipeItems;
using SwipeItemView = Microsoft.Maui.Controls.SwipeItemView;

namespace EveryDollar.Domains.Budget.Templates.BudgetItemCell;

public class BudgetItemCellTemplateSelector : VirtualListViewItemTemplateSelector
{
    /// <summary>
    /// Static, so every selector instance hands out the same template objects; each template holds
    /// the CreateTemplate factory, which builds a fresh swipe-wrapped cell whenever the template is
    /// instantiated.
    /// </summary>
    private static readonly DataTemplate IncomeBudgetItemCellTemplate = new(CreateTemplate<IncomeBudgetItemCellTemplate>);
    private static readonly DataTemplate ExpenseBudgetItemCellTemplate = new(CreateTemplate<ExpenseBudgetItemCellTemplate>);
    private static readonly DataTemplate SinkingFundBudgetItemCellTemplate = new(CreateTemplate<SinkingFundBudgetItemCellTemplate>);
    private static readonly DataTemplate LegacyDebtBudgetItemCellTemplate = new(CreateTemplate<LegacyDebtBudgetItemCellTemplate>);
    private static readonly DataTemplate DebtBudgetItemCellTemplate = new(CreateTemplate<DebtBudgetItemCellTemplate>);
    private static readonly DataTemplate DeletedSnowballDebtBudgetItemCellTemplate = new(CreateTemplate<DeletedSnowballDebtBudgetItemCellTemplate>);
    /// <summary>
    /// These templates do not go through CreateTemplate, so none of its swipe setup is applied to
    /// them here.
    /// </summary>
    private static readonly DataTemplate GoalBudgetItemCellTemplate = DataTemplateExt.Create<GoalBudgetItemCellTemplate>();
    private static readonly DataTemplate DebtBudgetGroupFooterTemplate = DataTemplateExt.Create<DebtBudgetGroupFooterTemplate>();
    private static readonly DataTemplate BudgetGroupFooterTemplate = DataTemplateExt.Create<BudgetGroupFooterTemplate>();
    private static readonly DataTemplate FavoritesGroupFooterTemplate = DataTemplateExt.Create<FavoritesGroupFooterTemplate>();
    private static readonly DataTemplate GoalsGroupFooterTemplate = DataTemplateExt.Create<GoalGroupFooterTemplate>();
    private static readonly DataTemplate AdViewTemplate = DataTemplateExt.Create<AdBudgetItemCellTemplate>();
    private static readonly DataTemplate GuidanceViewTemplate = DataTemplateExt.Create<GuidanceBudgetItemCellTemplate>();

    /// <summary>
    /// The section and item positions do not affect the choice; they are only passed along when a
    /// favorite is unwrapped.
    /// </summary>
    public override DataTemplate SelectTemplate(object item, int sectionIndex, int itemIndex)
    {
        // Arms are tested top to bottom and the first type match wins, so reordering them can
        // change the template for a view model that matches more than one arm. A favorite is drawn
        // with the template of its CellViewModel. A null item, or a null CellViewModel, falls to
        // the last arm, where item?. leaves the type name empty in the exception message.
        return item switch
        {
            IncomeBudgetItemCellViewModel => IncomeBudgetItemCellTemplate,
            ExpenseBudgetItemCellViewModel => ExpenseBudgetItemCellTemplate,
            SinkingFundBudgetItemCellViewModel => SinkingFundBudgetItemCellTemplate,
            LegacyDebtBudgetItemCellViewModel => LegacyDebtBudgetItemCellTemplate,
            SnowballDebtBudgetItemCellViewModel => DebtBudgetItemCellTemplate,
            DeletedSnowballDebtBudgetItemCellViewModel => DeletedSnowballDebtBudgetItemCellTemplate,
            GoalBudgetItemCellViewModel => GoalBudgetItemCellTemplate,
            DebtBudgetItemFooterViewModel => DebtBudgetGroupFooterTemplate,
            BudgetItemFooterViewModelBase => BudgetGroupFooterTemplate,
            FavoriteBudgetItemFooterViewModel => FavoritesGroupFooterTemplate,
            GoalBudgetItemFooterViewModel => GoalsGroupFooterTemplate,
            AdBudgetItemCellViewModel => AdViewTemplate,
            GuidanceBudgetItemCellViewModel => GuidanceViewTemplate,
            FavoriteBudgetItemCellViewModel favoriteBudgetItemCellViewModel => SelectTemplate(
                favoriteBudgetItemCellViewModel.CellViewModel,
                sectionIndex,
                itemIndex),
            
            _ => throw new BudgetItemTypeNotFoundException(
                $"The Template for the budget item view model type '{item?.GetType().Name}' not found!")
        };
    }

    /// <summary>
    /// The new() constraint lets the cell be built here; it sits inside a SwipeViewExt with a
    /// threshold of 72 and a VirtualListSwipeBehavior attached.
    /// </summary>
    private static SwipeViewExt CreateTemplate<TDroppableBudgetItemCell>()
        where TDroppableBudgetItemCell : DroppableBudgetItemCell, new()
    {
        var swipeViewExt = new SwipeViewExt
        {
            Content = new TDroppableBudgetItemCell(),
            Threshold = 72,
            Behaviors = { new VirtualListSwipeBehavior() }
        };

        // The single right-side action is a red Delete label. Its DeleteCommand is found on the
        // nearest BudgetItemsRefreshView ancestor (level 1), not on the row's own view model.
        swipeViewExt.RightItems = new SwipeItems
        {
            new SwipeItemView
            {
                Background = new SolidColorBrush(Color.FromArgb("#FF0000")),
                Content = new Label
                {
                    Text = "Delete",
                    TextColor = RdsColors.ColorTextInverse.ToColor(),
                    FontFamily = RdsFontFamily.InterRegular.ToFontFamily(),
                    FontSize = RdsFontSize.Size14.ToFontSize(),
                    LineBreakMode = LineBreakMode.NoWrap,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center
                }
            }.BindCommand("DeleteCommand",
                source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor,
                    typeof(BudgetItemsRefreshView), 1))
        };
            
        // A row's binding context can change after it is built, so swiping is re-evaluated on
        // every change: it is on only while the context implements ISwipeableViewModel, and off
        // otherwise, including for null.
        swipeViewExt.BindingContextChanged += (_, _) =>
            swipeViewExt.IsSwipeEnabled = swipeViewExt.BindingContext is ISwipeableViewModel;

        return swipeViewExt;
    }
}
