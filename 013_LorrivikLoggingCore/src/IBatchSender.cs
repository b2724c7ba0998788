namespace Lorrivik.Logging.Core;

/// <summary>
/// Used by the BatchedTransport to send the batch string output.
/// </summary>
public interface IBatchSender
{
    /// <summary>
    /// Throwing leaves the batch persisted so it is sent again later.
    /// </summary>
    Task SendBatchAsync(string batch, CancellationToken cancellationToken);
}
