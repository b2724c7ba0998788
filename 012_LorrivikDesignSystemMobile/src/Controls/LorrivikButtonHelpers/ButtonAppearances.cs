/*
 * Maps each button appearance value to a fixed set of background brushes, text colours, corner
 * radius, font and border thickness for light and dark themes. Primary is built from design
 * tokens, and the other presets are derived from it through record `with` copies. A change to
 * Primary's radius or font therefore carries into every other preset. SelectAppearance is the
 * lookup point.
 */
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace Lorrivik.DesignSystem.Mobile.Controls.LorrivikButtonHelpers;

/// <summary>
/// Static button design configurations for each variant.
/// </summary>
internal sealed record ButtonAppearances
{
    public static readonly ButtonAppearances Primary = new()
    {
        BackgroundLight = RdsColors.Primary.ToBrush(),
        BackgroundDark = RdsColors.Bright.ToBrush(),
        CornerRadius = (int)RdsRadius.None.ToRadius(),
        TextColorLight = RdsColors.White.ToColor(),
        TextColorDark = RdsColors.Black.ToColor(),
        FontFamily = RdsFontFamily.PrimaryMedium.ToFontFamily()
    };

    /// <summary>
    /// Subtle keeps Primary's radius and font but clears both backgrounds, so its text uses the
    /// brand colours instead of white or black.
    /// </summary>
    public static readonly ButtonAppearances Subtle = Primary with
    {
        BackgroundLight = Brush.Transparent,
        BackgroundDark = Brush.Transparent,
        TextColorLight = RdsColors.Primary.ToColor(),
        TextColorDark = RdsColors.Bright.ToColor()
    };

    private const double GhostBorderThickness = 2.0;

    /// <summary>
    /// Ghost is Subtle plus a border, and it is the only preset that sets BorderThickness.
    /// </summary>
    public static readonly ButtonAppearances Ghost = Subtle with
    {
        BorderThickness = GhostBorderThickness
    };

    public static readonly ButtonAppearances Danger = Primary with
    {
        BackgroundLight = RdsColors.Negative.ToColor(),
        BackgroundDark = RdsColors.Alert.ToColor()
    };

    /// <summary>
    /// DangerSubtle starts from Subtle rather than Danger, so its backgrounds stay transparent and
    /// only its text turns to the negative or alert colours.
    /// </summary>
    public static readonly ButtonAppearances DangerSubtle = Subtle with
    {
        TextColorLight = RdsColors.Negative.ToColor(),
        TextColorDark = RdsColors.Alert.ToColor()
    };

    public required Brush BackgroundLight { get; init; }
    public required Brush BackgroundDark { get; init; }
    /// <summary>
    /// Primary casts the radius token to int here, which drops any fractional part.
    /// </summary>
    public required int CornerRadius { get; init; }
    public required Color TextColorLight { get; init; }
    public required Color TextColorDark { get; init; }
    public required string FontFamily { get; init; }
    /// <summary>
    /// This property is not required, so every preset except Ghost keeps the default of 0.
    /// </summary>
    public double BorderThickness { get; init; }

    public static ButtonAppearances SelectAppearance(RdsButtonAppearance appearance)
    {
        // An enum value with no arm, such as an integer cast outside the defined members, throws
        // rather than falling back.
        return appearance switch
        {
            RdsButtonAppearance.Primary => Primary,
            RdsButtonAppearance.Ghost => Ghost,
            RdsButtonAppearance.Subtle => Subtle,
            RdsButtonAppearance.Danger => Danger,
            RdsButtonAppearance.DangerSubtle => DangerSubtle,
            // No source gives these a look; the default appearance stands in for them.
            RdsButtonAppearance.Destructive or RdsButtonAppearance.DestructiveSecondary or RdsButtonAppearance.Secondary => Primary,
            _ => throw new ArgumentOutOfRangeException(nameof(appearance), appearance, null)
        };
    }
}
