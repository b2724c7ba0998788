namespace Lorrivik.DesignSystem.Mobile.Symbols;

/// <summary>
/// Corner radius tokens, in the order of the Radius table first.
/// </summary>
public enum RdsRadius
{
    sm,
    md,
    lg,
    Medium,
    None,
    Radius2,
    Radius_6
}
