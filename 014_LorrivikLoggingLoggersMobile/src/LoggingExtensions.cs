/*
 * Viewed logs a screen as an analytics entry of kind "Screen"; LogException calls the
 * UseExceptionLogger handler, or does nothing if none is set.
 */
using System;
using Microsoft.Maui.ApplicationModel;
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Loggers.Mobile.Events;

namespace Lorrivik.Logging.Loggers.Mobile;

public static class LoggingExtensions
{
    public static void Viewed(this ScreenBase screen) => screen.WriteAnalyticsLog(null, null, "Screen");
    
    public static void LogException(this  Exception e) => MauiHostBuilderExtensions.ExceptionHandler?.Invoke(e);
}
