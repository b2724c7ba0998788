/*
 * Gives each design-token enum a lookup that indexes the static Values table of its matching type.
 * This way XAML markup extensions, the converters and code all read one set of values per token,
 * and the converters call these methods both for bound values and for their defaults.
 */
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace Lorrivik.DesignSystem.Mobile.Extensions;

/// <summary>
/// Each lookup finds an entry for every token (a placeholder where its table has no value).
/// </summary>
public static class SymbolsExtensions
{
    public static Color ToColor(this RdsColors symbol)
        => Colors.Values[symbol];

    public static Brush ToBrush(this RdsColors symbol)
        => Brushes.Values[symbol];

    /// <summary>
    /// Radius.Values stores int and the return widens it, so RdsRadius.lg gives 16.0.
    /// </summary>
    public static double ToRadius(this RdsRadius symbol)
        => Radius.Values[symbol];

    public static string ToFontFamily(this RdsFontFamily symbol)
        => FontFamily.Values[symbol];

    public static double ToFontSize(this RdsFontSize symbol)
        => FontSize.Values[symbol];

    public static double ToLineHeight(this RdsLineHeight symbol)
        => LineHeight.Values[symbol];

    public static double ToButtonHeight(this RdsButtonHeight symbol)
        => ButtonHeight.Values[symbol];

    public static double ToCharacterSpacing(this RdsCharacterSpacing symbol)
        => CharacterSpacing.Values[symbol];
}
