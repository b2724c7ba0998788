namespace Lorrivik.DesignSystem.Mobile.Symbols;

/// <summary>
/// Semantic names for colour tokens. No source gives DividerPrimary a token, so it names the
/// Default token.
/// </summary>
public static class SemanticColors
{
    public const RdsColors DividerPrimary = RdsColors.Default;
}
