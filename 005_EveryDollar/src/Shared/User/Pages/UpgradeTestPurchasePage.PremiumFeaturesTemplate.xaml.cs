/*
 * Builds a static "Premium includes" feature list in code rather than XAML: a header label
 * followed by five check-marked rows with a Separator between each pair.
 * LoadPremiumFeaturesTemplate assembles the stack, CreateFeatureRow pairs a tinted checkmark with
 * a label, and CreateFeatureLabel and ProvideColor resolve fonts and colors through the design
 * system's markup extensions, calling ProvideValue with no service provider.
 */
using EveryDollar.Shared.Controls;
using Microsoft.Maui.Controls.Xaml;
using Lorrivik.DesignSystem.Mobile.Symbols;
using RdsColorsExtension = Lorrivik.DesignSystem.Mobile.Extensions.Colors;
using RdsFontFamilyExtension = Lorrivik.DesignSystem.Mobile.Extensions.FontFamily;
using RdsFontSizeExtension = Lorrivik.DesignSystem.Mobile.Extensions.FontSize;

namespace EveryDollar.Shared.User.Pages;

public partial class UpgradeTestPurchasePage : ContentPage
{
    #region xaml

    private static object LoadPremiumFeaturesTemplate()
    {
        var stackLayout = new VerticalStackLayout { Spacing = 16.0 };

        var header = CreateFeatureLabel("Premium includes:", RdsFontFamily.Gibson_Regular);
        // Top margin separates the list from content above it, and the bottom margin adds 8 on top
        // of the stack's 16 spacing.
        header.Margin = new Thickness(0.0, 16.0, 0.0, 8.0);
        stackLayout.Children.Add(header);

        stackLayout.Children.Add(CreateFeatureRow("Bank connectivity"));
        // Separators sit only between rows, so four separators divide the five rows and none
        // follows the last.
        stackLayout.Children.Add(new Separator());
        stackLayout.Children.Add(CreateFeatureRow("Reports and insights"));
        stackLayout.Children.Add(new Separator());
        stackLayout.Children.Add(CreateFeatureRow("Smart tracking suggestions"));
        stackLayout.Children.Add(new Separator());
        stackLayout.Children.Add(CreateFeatureRow("Paycheck planning"));
        stackLayout.Children.Add(new Separator());

        var lastRow = CreateFeatureRow("Group coaching");
        // The bottom margin takes the place of a trailing separator in closing off the list.
        lastRow.Margin = new Thickness(0.0, 0.0, 0.0, 16.0);
        stackLayout.Children.Add(lastRow);

        return stackLayout;
    }

    private static HorizontalStackLayout CreateFeatureRow(string text)
    {
        var row = new HorizontalStackLayout { Spacing = 12.0 };

        var checkmark = new SvgImage
        {
            HeightRequest = 24.0,
            Source = ImageSource.FromFile("checkmark_half_dashed")
        };
        // Tint is set through the bindable ColorProperty with a resolved Color.
        checkmark.SetValue(SvgImage.ColorProperty, ProvideColor(RdsColors.Green700));
        row.Children.Add(checkmark);

        // Rows use the medium weight, while the header uses regular.
        row.Children.Add(CreateFeatureLabel(text, RdsFontFamily.Gibson_Medium));
        return row;
    }

    private static Label CreateFeatureLabel(string text, RdsFontFamily fontFamily)
    {
        var label = new Label();

        var fontFamilyValue = ((IMarkupExtension)new RdsFontFamilyExtension { RdsFontFamily = fontFamily }).ProvideValue(null);
        label.SetValue(Label.FontFamilyProperty, fontFamilyValue);

        var fontSizeValue = ((IMarkupExtension)new RdsFontSizeExtension { RdsFontSize = RdsFontSize.Size400 }).ProvideValue(null);
        // A BindingBase result is passed on unchanged; any other result is unboxed to double, so
        // it must be a boxed double or the cast throws.
        label.SetValue(Label.FontSizeProperty, fontSizeValue is BindingBase ? fontSizeValue : (object)(double)fontSizeValue);

        label.Text = text;
        label.TextColor = ProvideColor(RdsColors.Grey900);
        label.VerticalOptions = LayoutOptions.Center;
        return label;
    }

    private static Color ProvideColor(RdsColors color)
    {
        return ((IMarkupExtension<Color>)new RdsColorsExtension { Color = color }).ProvideValue(null);
    }

    #endregion
}
