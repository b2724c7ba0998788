/*
 * Five platforms, ending with Unknown at value 4; one is passed to settings initialization.
 */
namespace EveryDollar.Common;

public enum UserPlatformType
{
    Ios,
    Android,
    Web,
    MacCatalyst,
    Unknown
}
