/*
 * Two tab bar layouts, Dashboard at value 0 and Default at value 1.
 */
namespace EveryDollar.Common;

public enum TabBarVariant
{
    Dashboard,
    Default
}
