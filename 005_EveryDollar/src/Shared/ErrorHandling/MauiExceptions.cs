/*
 * Forwards unhandled exceptions from the AppDomain and from Android to one UnhandledException
 * event. The static constructor hooks both sources on first use of the class, and Android
 * exceptions are reported as terminating.
 */
using Android.Runtime;

namespace EveryDollar.Shared.ErrorHandling;

public static class MauiExceptions
{
    static MauiExceptions()
    {
        AppDomain.CurrentDomain.UnhandledException += (sender, args) =>
        {
            UnhandledException?.Invoke(sender, args);
        };

        AndroidEnvironment.UnhandledExceptionRaiser += (sender, args) =>
        {
            UnhandledException?.Invoke(sender, new(args.Exception, true));
        };
    }

    public static event UnhandledExceptionEventHandler? UnhandledException;
}
