namespace EveryDollar.Domains.Insights.Exceptions;

/// <summary>
/// Exception when network call to insights server fails or does not return a 200 status code.
/// </summary>
public class InsightsUnavailableException : Exception
{
    /// <summary>
    /// Initializes a new instance of the <see cref="InsightsUnavailableException"/> class.
    /// </summary>
    /// <param name="message">The message for this exception.</param>
    public InsightsUnavailableException(string message)
        : base(message)
    {
    }
}
