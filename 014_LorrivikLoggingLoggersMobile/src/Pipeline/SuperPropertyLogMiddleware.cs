/*
 * Adds a fixed list of named properties to every log entry, overwriting any same-named key already
 * present, then forwards the entry. Each constructor copies its input into an immutable array of
 * name-getter pairs, so later changes to the source collection are not seen.
 */
using Lorrivik.Logging.Core.Internal;
using Lorrivik.Logging.Core.Pipeline;
using System.Collections.Immutable;

namespace Lorrivik.Logging.Loggers.Mobile.Pipeline;

/// <summary>
/// A middleware which will add a set of super properties to the logging payload.
/// </summary>
public class SuperPropertyLogMiddleware : DelegatingLogMiddleware
{
    private readonly IEnumerable<(string Name, Func<object?> Getter)> superProperties;

    public SuperPropertyLogMiddleware(IEnumerable<(string Name, Func<object?> Getter)> superProperties)
    {
        this.superProperties = superProperties.ToImmutableArray();
    }

    public SuperPropertyLogMiddleware(IEnumerable<(string Name, object? Value)> superProperties)
    {
        // Each value is captured once here, so unlike the getter constructor, every later entry
        // receives the same object.
        var listToAdd = superProperties.Select(i => (i.Name, (Func<object?>)(() => i.Value)));
        this.superProperties = listToAdd.ToImmutableArray();
    }

    public SuperPropertyLogMiddleware(IDictionary<string, object?> superProperties)
    {
        var listToAdd = superProperties.Select(i => (i.Key, (Func<object?>)(() => i.Value)));
        this.superProperties = listToAdd.ToImmutableArray();
    }

    protected internal override void Handle(LogEntry log)
    {
        foreach (var (name, getter) in superProperties)
        {
            // When names repeat, the later pair wins because each assignment overwrites the
            // earlier one.
            log.Properties[name] = getter();
        }

        base.Handle(log);
    }
}
