/*
 * Supplies shared MAUI Label styles to XAML in the same way as the button styles: Style holds an
 * RdsLabels value, and ProvideValue maps it to a static Style. DefaultLabel sets size, color and
 * regular font. BoldLabel and LinkLabel then override only font and color through a BasedOn chain,
 * and Body gets an unstyled placeholder.
 */
using Microsoft.Maui.Controls.Xaml;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Colors = Lorrivik.DesignSystem.Mobile.Extensions.Colors;

namespace Lorrivik.DesignSystem.Mobile.Styles;

[ContentProperty(nameof(Style))]
public class Labels : IMarkupExtension<Style>
{
    public RdsLabels Style { get; set; }
    /// <summary>
    /// Unlisted or undefined RdsLabels values throw ArgumentOutOfRangeException during XAML
    /// loading.
    /// </summary>
    public Style ProvideValue(IServiceProvider serviceProvider)
    {
        return Style switch
        {
            RdsLabels.Default => DefaultLabel,
            RdsLabels.Bold => BoldLabel,
            RdsLabels.Link => LinkLabel,
            RdsLabels.Body => PlaceholderLabel,
            _ => throw new ArgumentOutOfRangeException()
        };
    }

    #region IMarkupExtension.ProvideValue
    object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider)
    {
        return ProvideValue(serviceProvider);
    }
    #endregion IMarkupExtension.ProvideValue

    /// <summary>
    /// DefaultLabel must stay declared above BoldLabel, which must stay above LinkLabel, because
    /// static initializers run in textual order.
    /// </summary>
    public static readonly Style DefaultLabel =
        new(typeof(Label))
        {
            Setters =
            {
                new Setter { Property = Label.FontSizeProperty, Value = FontSize.Values[RdsFontSize.Large] },
                new Setter { Property = Label.TextColorProperty, Value = Colors.Values[RdsColors.RdsColorBlueGray700] },
                new Setter { Property = Label.FontFamilyProperty, Value = FontFamily.Values[RdsFontFamily.Regular] },
            }
        };
    public static readonly Style BoldLabel =
        new(typeof(Label))
        {
            BasedOn = DefaultLabel,
            Setters =
            {
                new Setter { Property = Label.FontFamilyProperty, Value = FontFamily.Values[RdsFontFamily.Bold] },
                new Setter { Property = Label.TextColorProperty, Value = Colors.Values[RdsColors.RdsColorBlueGray900] },
            }
        };
    /// <summary>
    /// LinkLabel resolves to Large size from DefaultLabel, bold font from BoldLabel, and the
    /// primary blue color set here.
    /// </summary>
    public static readonly Style LinkLabel =
        new(typeof(Label))
        {
            BasedOn = BoldLabel,
            Setters =
            {
                new Setter { Property = Label.TextColorProperty, Value = Colors.Values[RdsColors.RdsColorBluePrimary500] },
            }
        };
    /// <summary>
    /// The one placeholder for the looks that no source gives setters: a plain label.
    /// </summary>
    public static readonly Style PlaceholderLabel = new(typeof(Label));
}
