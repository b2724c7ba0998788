/*
 * Builds a new Label for a second-level subheading from a text content element. Each design-system
 * token is converted to its platform value through the extension methods on every call.
 */
using EveryDollar.Domains.SmartMoney.Models.TextContent;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Symbols = Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Domains.SmartMoney.Subviews.Modalities.TextPromptConversion.Types;

/**
 * Subheading Two converts to H2
 **/
public static class SubheadingTwoConversionUtility
{
    private const Symbols.RdsFontSize FontSize = Symbols.RdsFontSize.RdsFontSizeSize2;

    private const Symbols.RdsColors TextColor = Symbols.RdsColors.RdsColorGrayscaleBlackBlack;

    private const Symbols.RdsFontFamily FontFamily = Symbols.RdsFontFamily.RdsFontFamilySemiCondensedMedium;

    private const Symbols.RdsLineHeight LineHeight = Symbols.RdsLineHeight.RdsLineHeightSixteen;

    private const Int32 SpaceBelow = 8;

    /// <summary>
    /// The margin is ordered left, top, right, bottom, so only the bottom gets the 8-unit gap
    /// before the next element. The text is taken from Content unchanged.
    /// </summary>
    public static Label Convert(TextContentElement element) => new() {
        FontSize = FontSize.ToFontSize(),
        TextColor = TextColor.ToColor(),
        FontFamily = FontFamily.ToFontFamily(),
        LineHeight = LineHeight.ToLineHeight(),
        Text = element.Content,
        Margin = new(0, 0, 0, SpaceBelow)
    };
}
