namespace Lorrivik.Logging.Core;

/// <summary>
/// Used by BatchLogTransport as an intermediate data provider.
/// </summary>
public interface ILogPersistence : IDisposable
{
    /// <summary>
    /// Returns the total count now stored, compared against the batch size.
    /// </summary>
    int PutLog(string log, DateTime timestamp);
    /// <summary>
    /// The ids returned are the ones handed to DeleteLogs after a send.
    /// </summary>
    IEnumerable<(long id, string log)> GetLogs(int limit);
    void DeleteLogs(IEnumerable<long> logs);
}
