namespace Lorrivik.DesignSystem.Mobile.Styles;

/// <summary>
/// Each name combines an appearance with a size; an unsuffixed name is the Regular size.
/// </summary>
public enum RdsButtons
{
    Primary,
    PrimarySmall,
    PrimaryLarge,
    PrimaryXLarge,
    Ghost,
    GhostSmall,
    GhostLarge,
    GhostXLarge,
    Subtle,
    SubtleSmall,
    SubtleLarge,
    SubtleXLarge,
    Danger,
    DangerSmall,
    DangerLarge,
    DangerXLarge,
    DangerSubtle,
    DangerSubtleSmall,
    DangerSubtleLarge,
    DangerSubtleXLarge
}
