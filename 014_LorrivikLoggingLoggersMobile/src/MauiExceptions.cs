/*
 * Merges unhandled exceptions from the .NET AppDomain and the Android runtime into one event. The
 * static constructor hooks both sources the first time the event is used, and Android exceptions
 * are always reported as terminating.
 */
using System;
using Android.Animation;
using Android.Runtime;

namespace Lorrivik.Logging.Loggers.Mobile;

internal static class MauiExceptions
{
    public static event UnhandledExceptionEventHandler UnhandledException;

    static MauiExceptions()
    {
        AppDomain.CurrentDomain.UnhandledException += (sender, args) => UnhandledException?.Invoke(sender, args);
        AndroidEnvironment.UnhandledExceptionRaiser += (sender, args) => UnhandledException?.Invoke(sender, new UnhandledExceptionEventArgs(args.Exception, true));
    }
}
