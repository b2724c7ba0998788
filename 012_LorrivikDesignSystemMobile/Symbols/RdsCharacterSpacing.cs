namespace Lorrivik.DesignSystem.Mobile.Symbols;

/// <summary>
/// Character spacing tokens, in the order of the CharacterSpacing table first.
/// </summary>
public enum RdsCharacterSpacing
{
    Size800,
    Size900,
    Size1000,
    normal
}
