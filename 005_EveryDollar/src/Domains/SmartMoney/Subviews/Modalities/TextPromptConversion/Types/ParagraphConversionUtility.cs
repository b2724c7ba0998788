using EveryDollar.Domains.SmartMoney.Models.TextContent;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Domains.SmartMoney.Subviews.Modalities.TextPromptConversion.Types;

/// <summary>
/// Utility class for converting <see cref="TextContentElement" /> into Paragraph <see cref="Label" /> controls.
/// </summary>
public static class ParagraphConversionUtility
{
    // Constants
    private const RdsFontSize FontSize = RdsFontSize.Small;
    private const RdsColors TextColor = RdsColors.NeutralStrongest;
    private const RdsFontFamily FontFamily = RdsFontFamily.Regular;
    private const RdsLineHeight LineHeight = RdsLineHeight.SmallRelaxed;
    private const int SpaceBelow = 16;

    /// <summary>
    /// Converts a <see cref="TextContentElement" /> of type Paragraph into a Paragraph <see cref="Label" />.
    /// </summary>
    /// <param name="element">The <see cref="TextContentElement" /> (must be of type Paragraph).</param>
    /// <returns>A <see cref="Label" /> containing the Paragraph.</returns>
    public static Label Convert(TextContentElement element)
    {
        // Content is used as given; a null Content leaves an empty label that still keeps its
        // 16-unit bottom margin.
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
