/*
 * Writes agent log lines to the Android log under a fixed tag, as Debug entries at Debug level and
 * as Info otherwise.
 */
using Android.Util;

namespace Prisatix.MAUI
{
    internal class AndroidLogger : Logger
    {
        protected override void LogLine(string message)
        {
            if (level == LogLevel.Debug)
            {
                Log.Debug("Prisatix Xamarin", message);
            }
            else
            {
                Log.Info("Prisatix Xamarin", message);
            }
        }
    }
}
