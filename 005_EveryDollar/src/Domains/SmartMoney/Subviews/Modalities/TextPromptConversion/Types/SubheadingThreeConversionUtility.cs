/*
 * Turns one text content element into a styled Label for a third-level subheading, using fixed
 * design-system tokens and 8 units of space below. It differs from the subheading-two style only
 * in its plain, non-medium semi-condensed font family.
 */
using EveryDollar.Domains.SmartMoney.Models.TextContent;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Symbols = Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Domains.SmartMoney.Subviews.Modalities.TextPromptConversion.Types;

public static class SubheadingThreeConversionUtility
{
    private const Symbols.RdsFontSize FontSize = Symbols.RdsFontSize.RdsFontSizeSize2;

    private const Symbols.RdsColors TextColor = Symbols.RdsColors.RdsColorGrayscaleBlackBlack;

    private const Symbols.RdsFontFamily FontFamily = Symbols.RdsFontFamily.RdsFontFamilySemiCondensed;

    private const Symbols.RdsLineHeight LineHeight = Symbols.RdsLineHeight.RdsLineHeightSixteen;

    private const Int32 SpaceBelow = 8;

    /// <summary>
    /// Each call builds a new Label. A null element throws when its Content is read.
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
