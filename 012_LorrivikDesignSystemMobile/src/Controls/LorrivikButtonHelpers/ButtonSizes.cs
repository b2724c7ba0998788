/*
 * Holds four shared presets for button font size, height and icon size, and picks one from a
 * height token. The presets are static instances with init-only values, so every button that
 * selects the same size shares one unchangeable object. Deconstruct lets callers unpack a preset
 * straight into three locals.
 */
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace Lorrivik.DesignSystem.Mobile.Controls.LorrivikButtonHelpers;

internal class ButtonSizes
{
    public static readonly ButtonSizes Small = new()
    {
        FontSize = RdsFontSize.Small.ToFontSize(),
        ButtonHeight = RdsButtonHeight.Small.ToButtonHeight(),
        IconSize = 14
    };

    public static readonly ButtonSizes Medium = new()
    {
        FontSize = RdsFontSize.Regular.ToFontSize(),
        ButtonHeight = RdsButtonHeight.Regular.ToButtonHeight(),
        IconSize = 16
    };

    public static readonly ButtonSizes Large = new()
    {
        FontSize = RdsFontSize.Large.ToFontSize(),
        ButtonHeight = RdsButtonHeight.Large.ToButtonHeight(),
        IconSize = 24
    };

    /// <summary>
    /// XLarge reuses Large's icon size of 24 and differs only in font size and height.
    /// </summary>
    public static readonly ButtonSizes XLarge = new()
    {
        FontSize = RdsFontSize.XLarge.ToFontSize(),
        ButtonHeight = RdsButtonHeight.XLarge.ToButtonHeight(),
        IconSize = 24
    };

    public required double FontSize { get; init; }
    public required double ButtonHeight { get; init; }
    /// <summary>
    /// Unlike the other two values, the icon size is a fixed literal and does not come from a token
    /// conversion.
    /// </summary>
    public required double IconSize { get; init; }

    /// <summary>
    /// The output order is font size, height, then icon size. For example, `var (f, h, i) =
    /// ButtonSizes.Small` sets i to 14.
    /// </summary>
    public void Deconstruct(out double fontSize, out double buttonHeight, out double iconSize)
    {
        fontSize = FontSize;
        buttonHeight = ButtonHeight;
        iconSize = IconSize;
    }

    /// <summary>
    /// Regular and Medium map to Medium; any value not listed throws.
    /// </summary>
    public static ButtonSizes SelectSize(RdsButtonHeight height)
    {
        return height switch
        {
            RdsButtonHeight.Small => Small,
            RdsButtonHeight.Regular => Medium,
            RdsButtonHeight.Medium => Medium,
            RdsButtonHeight.Large => Large,
            RdsButtonHeight.XLarge => XLarge,
            _ => throw new ArgumentOutOfRangeException(nameof(height), height, null)
        };
    }
}
