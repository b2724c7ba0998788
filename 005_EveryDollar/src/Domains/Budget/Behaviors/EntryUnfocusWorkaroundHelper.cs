/*
 * Holds one global owner object. While a caller has disabled the workaround it stays disabled, and
 * only that same caller can re-enable it.
 */
namespace EveryDollar.Domains.Budget.Behaviors;

public static class EntryUnfocusWorkaroundHelper
{
    static object? unfocusWorkaroundLock;

    public static bool IsUnfocusWorkaroundEnabled() => unfocusWorkaroundLock is null;

    internal static void DisableUnfocusWorkaround(object caller) => unfocusWorkaroundLock = caller;
    internal static void EnableUnfocusWorkaround(object caller)
    {
        if (unfocusWorkaroundLock == caller)
        {
            unfocusWorkaroundLock = null;
        }
    }
}
