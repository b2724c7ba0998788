/*
 * Base record for screen-view log entries. The event name is the subclass's screen name with one
 * trailing "Screen" removed, so "CheckoutScreen" becomes "Checkout". The properties are Category,
 * included only when non-empty, followed by the subclass's own getters.
 */
using System.Collections.Generic;
using System;
using Lorrivik.Logging.Core;

namespace Lorrivik.Logging.Loggers.Mobile;

public abstract record ScreenBase : ILogProvider
{
    public string Category { get; set; }
    public string Name => TrimScreen(GetScreenName());

    protected abstract string GetScreenName();
    protected abstract IEnumerable<(string name, Func<object> getter)> EventPropertyGetters();
    
    private static string TrimScreen(string name) => name.EndsWith("Screen")
        ? name[..^"Screen".Length]
        : name;

    string ILogProvider.EventName => Name;
    IEnumerable<(string key, object value)> ILogProvider.GetEventProperties()
    {
        if (!string.IsNullOrEmpty(Category))
        {
            yield return (nameof(Category), Category);
        }

        foreach (var prop in EventPropertyGetters().GetEventProperties())
        {
            yield return prop;
        }
    }
}
