namespace Lorrivik.DesignSystem.Mobile.Symbols;

/// <summary>
/// Button height tokens, in the order of the ButtonHeight table first.
/// </summary>
public enum RdsButtonHeight
{
    Small800,
    Normal800,
    Large800,
    Xlarge,
    Large,
    Medium,
    Normal,
    Regular,
    Small,
    XLarge,
    md
}
