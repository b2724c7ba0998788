/*
 * Carries the title, message and optional accept-button text for an alert. The AlertMessage
 * constructor maps its Title and Detail, and the accept text defaults to "OK".
 */
using EveryDollar.Shared.ErrorHandling;

namespace EveryDollar.Domains.Budget.Events;

public class DisplayAlertEventArgs : EventArgs
{
    public DisplayAlertEventArgs(string title, string message, string? accept)
    {
        Title = title;
        Message = message;
        Accept = accept;
    }

    public DisplayAlertEventArgs(AlertMessage message, string? accept = "OK")
        : this(message.Title, message.Detail, accept) {}

    public string Title { get; }

    public string Message { get; }

    public string? Accept { get; }
}
