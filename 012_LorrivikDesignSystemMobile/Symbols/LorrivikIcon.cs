namespace Lorrivik.DesignSystem.Mobile.Symbols;

/// <summary>
/// Glyphs of the LorrivikIcon font. Its code points are not in the repository (nor the font), so
/// every glyph holds the same placeholder.
/// </summary>
public static class LorrivikIcon
{
    private const string Placeholder = "\u25A1";

    public const string ChevronRight = Placeholder;
    public const string Close = Placeholder;
    public const string Information = Placeholder;
}
