/*
 * Declares four label style names, with Default as value zero.
 */
namespace Lorrivik.DesignSystem.Mobile.Styles;

public enum RdsLabels
{
    Default,
    Bold,
    Link,
    Body
}
