/*
 * Maps a text content element to a title Label. It is the largest of the three heading styles, at
 * font size 5 with 24 units of bottom margin against 8 for the subheadings.
 */
using EveryDollar.Domains.SmartMoney.Models.TextContent;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Symbols = Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Domains.SmartMoney.Subviews.Modalities.TextPromptConversion.Types;

public static class TitleConversionUtility
{
    private const Symbols.RdsFontSize FontSize = Symbols.RdsFontSize.RdsFontSizeSize5;

    private const Symbols.RdsColors TextColor = Symbols.RdsColors.RdsColorGrayscaleBlackBlack;

    private const Symbols.RdsFontFamily FontFamily = Symbols.RdsFontFamily.RdsFontFamilySemiCondensedMedium;

    private const Symbols.RdsLineHeight LineHeight = Symbols.RdsLineHeight.RdsLineHeightSixteen;

    /// <summary>
    /// This is three times the subheading gap, so a title sits further from the element that
    /// follows it.
    /// </summary>
    private const Int32 SpaceBelow = 24;

    // Use for Title
    public static Label Convert(TextContentElement element) => new() {
        FontSize = FontSize.ToFontSize(),
        TextColor = TextColor.ToColor(),
        FontFamily = FontFamily.ToFontFamily(),
        LineHeight = LineHeight.ToLineHeight(),
        Text = element.Content,
        Margin = new(0, 0, 0, SpaceBelow)
    };
}
