/*
 * Builds the plan list's header, row and footer views in code. Every binding names only a property
 * path, so it resolves against whatever binding context the view inherits. Both row factories
 * share CreatePurchaseOptionRow and differ only in border thickness. The footer takes its content
 * from the template that CreatePurchaseFooterTemplate returns.
 */
using EveryDollar.Shared.User.ViewModels.Purchase;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Shared.User.Pages;

/// <summary>
/// The plan list's templates used by InitializeComponent: the header text, a plan row (with a
/// bolder border when selected), and the footer of CreatePurchaseFooterTemplate.
/// </summary>
public partial class UpgradePurchasePage
{
    private object CreatePurchaseOptionsHeader()
    {
        var label = new Label
        {
            HorizontalTextAlignment = TextAlignment.Center,
            TextColor = GetRdsColor(RdsColors.Secondary),
        };
        // Outside XAML there is no service provider to hand the markup extension, so null is
        // passed and the value it returns is set as the font family.
        label.SetValue(Label.FontFamilyProperty, ((IMarkupExtension)new Lorrivik.DesignSystem.Mobile.Extensions.FontFamily { RdsFontFamily = RdsFontFamily.Bold }).ProvideValue(null));
        label.SetBinding(Label.TextProperty, nameof(IUpgradeViewModel.HeaderText));
        return label;
    }

    /// <summary>
    /// A selected plan gets a 3-unit border and an unselected one gets 1; everything else in the
    /// row is the same.
    /// </summary>
    private object CreateSelectedPurchaseOption() => CreatePurchaseOptionRow(3);

    private object CreatePurchaseOption() => CreatePurchaseOptionRow(1);

    /// <summary>
    /// Each call creates new content from the footer template, so every list gets its own footer
    /// view.
    /// </summary>
    private object CreatePurchaseOptionsFooter() => CreatePurchaseFooterTemplate().CreateContent();

    /// <summary>
    /// Builds a new set of views on each call, because a template must not share one view between
    /// items.
    /// </summary>
    private static View CreatePurchaseOptionRow(double strokeThickness)
    {
        var duration = new Label { FontAttributes = FontAttributes.Bold };
        duration.SetBinding(Label.TextProperty, nameof(PurchaseOptionViewModel.DurationText));
        var price = new Label { HorizontalTextAlignment = TextAlignment.End };
        price.SetBinding(Label.TextProperty, nameof(PurchaseOptionViewModel.CurrentPriceText));
        var renewal = new Label { FontSize = 12 };
        renewal.SetBinding(Label.TextProperty, nameof(PurchaseOptionViewModel.RenewalText));
        var savings = new Label { FontSize = 12, HorizontalTextAlignment = TextAlignment.End };
        savings.SetBinding(Label.TextProperty, nameof(PurchaseOptionViewModel.SavingsText));

        // The star column takes the remaining width for the duration and renewal text, and the
        // auto column fits the price and savings text.
        var grid = new Grid { ColumnDefinitions = { new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto) }, RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Auto) } };
        // Grid.Add takes the column before the row: duration sits top left, price top right,
        // renewal bottom left and savings bottom right.
        grid.Add(duration, 0, 0);
        grid.Add(price, 1, 0);
        grid.Add(renewal, 0, 1);
        grid.Add(savings, 1, 1);
        return new Border { Padding = 16, Margin = new Thickness(0, 8), StrokeThickness = strokeThickness, Content = grid };
    }
}
