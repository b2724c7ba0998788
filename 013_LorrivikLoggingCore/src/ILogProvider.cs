/*
 * Contract exposing an event name and its properties as key/value pairs.
 */
namespace Lorrivik.Logging.Core;

internal interface ILogProvider
{
    string EventName { get; }

    IEnumerable<(string key, object value)> GetEventProperties();
}
