namespace Lorrivik.Logging.Core;

/// <summary>
/// Used by the SDK to determine which pipelines a log should go through
/// </summary>
[Flags]
public enum LogPipeline
{
    /// <summary>
    /// The value 3 combines both flags so HasFlag matches either pipeline.
    /// </summary>
    All = AnalyticsOnly | EngineeringOnly,
    AnalyticsOnly = 1,
    EngineeringOnly = 2,
    Both = All,
    Analytics = AnalyticsOnly,
    Engineering = EngineeringOnly,
    /// <summary>
    /// The batched (Segment) transports take analytics only.
    /// </summary>
    Async = AnalyticsOnly,
}
