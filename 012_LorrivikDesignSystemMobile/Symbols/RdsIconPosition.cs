namespace Lorrivik.DesignSystem.Mobile.Symbols;

/// <summary>
/// Where a button draws its icon relative to its label.
/// </summary>
public enum RdsIconPosition
{
    Leading,
    Trailing
}
