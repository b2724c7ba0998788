using EveryDollar.Domains.SmartMoney.Models.TextContent;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Domains.SmartMoney.Subviews.Modalities.TextPromptConversion.Types;

/// <summary>
/// Utility class for converting <see cref="TextContentElement" /> into Subheading One <see cref="Label" />  controls.
/// </summary>
public static class SubheadingOneConversionUtility
{
    // Constants

    private const RdsFontSize FontSize = RdsFontSize.Medium;
    private const RdsColors TextColor = RdsColors.NeutralStrongest;
    private const RdsFontFamily FontFamily = RdsFontFamily.Semibold;
    private const RdsLineHeight LineHeight = RdsLineHeight.Medium;

    private const int SpaceBelow = 8;

    /// <summary>
    /// Converts a <see cref="TextContentElement" /> of type Subheading One into a Subheading One <see cref="Label" />.
    /// </summary>
    /// <param name="element">The <see cref="TextContentElement" /> (must be of type Subheading One).</param>
    /// <returns>A <see cref="Label" /> containing the Subheading One.</returns>
    public static Label Convert(TextContentElement element)
    {
        // Subheadings take their text from Content, not Title, the same as paragraphs. The 8-unit
        // bottom margin is smaller than a paragraph's 16, which keeps the heading close to the
        // text that follows it.
        var label = new Label
        {
            FontSize = FontSize.ToFontSize(), TextColor = TextColor.ToColor(),
            FontFamily = FontFamily.ToFontFamily(),
            LineHeight = LineHeight.ToLineHeight(), Text = element.Content,
            Margin = new Thickness(0, 0, 0, SpaceBelow)
        };
        return label;
    }
}
