/*
 * Turns launch flags into actions. The Android overload reads the intent's extras, and each flag
 * found in the processor table runs with the plain tokens that follow it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Microsoft.Maui.Storage;

namespace EveryDollar.Configuration
{
    public static class AutomationLaunchArgProcesser
    {
        /// <summary>
        /// Flags must match a key exactly, with case, because the dictionary uses the default
        /// string comparer.
        /// </summary>
        private static readonly Dictionary<string, Action<IEnumerable<string>>> ArgProcessors = new()
        {
            { "--clear-session", ProcessClearSessionLaunchArg },
        };

        public static void Process(Intent? intent)
        {
            // Only the extras' keys are used as flags, and their values are never read. A null
            // intent or missing extras returns early.
            var keys = intent?.Extras?.KeySet();

            if (keys is null)
            {
                return;
            }

            Process(keys.ToArray());
        }

        public static void Process(string[] launchArgs)
        {
            for (var i = 0; i < launchArgs.Length; i++)
            {
                var arg = launchArgs[i];

                if (ArgProcessors.TryGetValue(arg, out var processor))
                {
                    // GetArguments moves i past the values it takes, so they are not checked as
                    // flags. For ["--clear-session","a","b","--x"] it returns a and b and leaves i
                    // at 2, and the loop then looks at "--x".
                    var arguments = GetArguments(launchArgs, ref i);
                    processor(arguments);
                }
            }
        }

        private static IEnumerable<string> GetArguments(string[] launchArgs, ref int currentIndex)
        {
            var arguments = new List<string>();

            if (currentIndex == launchArgs.Length - 1 || launchArgs[currentIndex + 1].StartsWith("--"))
            {
                return Array.Empty<string>();
            }

            while (currentIndex + 1 < launchArgs.Length && !launchArgs[currentIndex + 1].StartsWith("--"))
            {
                arguments.Add(launchArgs[++currentIndex]);
            }

            return arguments;
        }

        private static void ProcessClearSessionLaunchArg(IEnumerable<string> _)
        {
            // Ignores its arguments and deletes the stored token entry from secure storage.
            SecureStorage.Remove("auth_tokens");
        }
    }
}
