namespace Lorrivik.DesignSystem.Mobile.Symbols;

/// <summary>
/// Button appearances, in the order of ButtonAppearances.SelectAppearance first.
/// </summary>
public enum RdsButtonAppearance
{
    Primary,
    Ghost,
    Subtle,
    Danger,
    DangerSubtle,
    Destructive,
    DestructiveSecondary,
    Secondary
}
