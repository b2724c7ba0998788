namespace Lorrivik.Logging.Core;

/// <summary>
/// Marks an <see cref="EventBase"/> record whose event id and property getters the logging source generator writes.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public sealed class LogEventAttribute : Attribute
{
}
