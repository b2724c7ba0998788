/*
 * Builds in code the row shown for each allocation on the transaction edit page: a remove icon, a
 * tappable label and an amount entry in a three-column grid. The row's own controls bind to the
 * row's binding context, read as an AllocationViewModel, while commands and the allocation count
 * are bound to the element found by the name "ThisPage". The amount entry is registered in a name
 * scope of its own row, and its focus events go to handlers on the page.
 */
using EveryDollar.Domains.Transactions.ViewModels;
using EveryDollar.Shared.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors;
using RdsExtensions = Lorrivik.DesignSystem.Mobile.Extensions;

namespace EveryDollar.Domains.Transactions.Pages;

public partial class EditTransactionPage : ContentPage
{
    private View CreateAllocationRow()
    {
        // The row's binding context is the allocation, not the page, so page-level commands and
        // the allocation count need this element as an explicit binding source.
        var editTransactions = this.FindByName("ThisPage");

        var grid = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Auto)
            },
            ColumnSpacing = 16
        };
        // The automation id follows the label, so a label of "Groceries" gives
        // "GroceriesAllocationRow".
        grid.SetBinding(AutomationIdProperty, new Binding(nameof(AllocationViewModel.Label), stringFormat: "{0}AllocationRow"));

        // Each row gets its own name scope, so every row can register "AllocationAmountEntry"
        // without clashing with other rows or the page.
        INameScope nameScope = new NameScope();
        NameScope.SetNameScope(grid, nameScope);

        var removeIcon = new SvgImage
        {
            WidthRequest = 20,
            HeightRequest = 20,
            AutomationId = "DeleteAllocationIcon",
            Source = ImageSource.FromFile("remove")
        };
        Grid.SetRow(removeIcon, 0);
        Grid.SetColumn(removeIcon, 0);
        removeIcon.SetValue(SvgImage.ColorProperty, ProvideColor(RdsColors.IconDestructive));

        var removeBehavior = new TapGestureBehavior();
        // The command is taken from the page's ViewModel, and the "." binding passes the row's own
        // allocation as its parameter, so the command receives the allocation to remove.
        removeBehavior.SetBinding(TapGestureBehavior.CommandProperty, new Binding("ViewModel.RemoveAllocationCommand", source: editTransactions));
        removeBehavior.SetBinding(TapGestureBehavior.CommandParameterProperty, new Binding("."));
        removeBehavior.SetValue(AnalyticsBehaviorBase<View>.ElementIdProperty, "TransactionAllocationRemoved");
        removeIcon.Behaviors.Add(removeBehavior);
        grid.Children.Add(removeIcon);

        var allocationLabel = new Label
        {
            AutomationId = "AllocationLabel",
            FontAutoScalingEnabled = false
        };
        Grid.SetRow(allocationLabel, 0);
        Grid.SetColumn(allocationLabel, 1);
        allocationLabel.SetBinding(Label.TextProperty, new Binding(nameof(AllocationViewModel.Label)));

        var labelBehavior = new TapGestureBehavior();
        // The command is read from the page itself rather than its ViewModel, and no parameter is
        // bound, so every row's label invokes it the same way.
        labelBehavior.SetBinding(TapGestureBehavior.CommandProperty, new Binding("OpenBudgetItemsCommand", source: editTransactions));
        labelBehavior.SetValue(AnalyticsBehaviorBase<View>.ElementIdProperty, "TransactionAllocation");
        allocationLabel.Behaviors.Add(labelBehavior);
        grid.Children.Add(allocationLabel);

        var amountEntry = new CurrencyEntry
        {
            StyleId = "AllocationAmountEntry",
            AutomationId = "AllocationAmountEntry",
            HorizontalTextAlignment = TextAlignment.End,
            ReturnType = ReturnType.Done
        };
        nameScope.RegisterName("AllocationAmountEntry", amountEntry);
        Grid.SetRow(amountEntry, 0);
        Grid.SetColumn(amountEntry, 2);
        amountEntry.SetBinding(CurrencyEntry.AmountProperty, new Binding(nameof(AllocationViewModel.AbsoluteAmount)));
        amountEntry.SetBinding(CurrencyEntry.FocusOnLoadProperty, new Binding(nameof(AllocationViewModel.FocusOnLoad)));
        amountEntry.Focused += OnAllocationAmountFocused;
        amountEntry.SetValue(Entry.FontFamilyProperty,
            ((IMarkupExtension)new RdsExtensions.FontFamily { RdsFontFamily = RdsFontFamily.Regular }).ProvideValue(null));
        amountEntry.SetValue(Entry.FontSizeProperty,
            (double)((IMarkupExtension)new RdsExtensions.FontSize { RdsFontSize = RdsFontSize.Medium }).ProvideValue(null));
        amountEntry.PlaceholderColor = ProvideColor(RdsColors.TextPlaceholder);
        amountEntry.TextColor = ProvideColor(RdsColors.TextPrimary);
        amountEntry.Unfocused += OnAllocationAmountUnfocused;

        // Hides the amount entry while the page's allocation list holds exactly one item; once a
        // second allocation is added, the setter no longer applies and the entry shows again.
        var singleAllocationTrigger = new DataTrigger(typeof(Entry))
        {
            Binding = new Binding("ViewModel.AllocationViewModels.Count", source: editTransactions),
            Value = "1"
        };
        singleAllocationTrigger.Setters.Add(new Setter { Property = IsVisibleProperty, Value = false });
        amountEntry.Triggers.Add(singleAllocationTrigger);
        grid.Children.Add(amountEntry);

        return grid;
    }

    /// <summary>
    /// Resolves a design-system color token to a Color by calling the markup extension directly
    /// with no service provider, the same way the font family and size are resolved in the method
    /// above.
    /// </summary>
    private static Color ProvideColor(RdsColors color)
    {
        return ((IMarkupExtension<Color>)new RdsExtensions.Colors { Color = color }).ProvideValue(null);
    }
}
