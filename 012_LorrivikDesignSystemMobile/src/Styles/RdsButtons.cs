/*
 * Names button styles, starting with twenty appearance-by-size combinations and followed by
 * further style names.
 */
namespace Lorrivik.DesignSystem.Mobile.Styles;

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
    DangerSubtleXLarge,
    /// <summary>
    /// Members from this point do not follow the appearance-by-size pattern, and lowercase primary
    /// is a separate member from Primary.
    /// </summary>
    Button,
    CTASecondary,
    Cancel,
    Contained,
    Destructive,
    Filled,
    Link,
    PrimaryButton,
    PrimarySmallTextOnLight,
    Secondary,
    Solid,
    Tertiary,
    TertiaryDestructive,
    Text,
    TextOnly,
    Warning,
    primary,
    rdsButton_Teal_Native_Small
}
