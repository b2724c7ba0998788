using System.Collections.Concurrent;
using Lorrivik.Logging.Core.Internal;
using Lorrivik.Logging.Core.Pipeline;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Lorrivik.Logging.Core.Transports;

/// <summary>
/// Transport that batches logs and sends them in batches.
/// </summary>
/// <param name="config">Configuration options</param>
/// <param name="formatter">Batched log formatter</param>
/// <param name="persistence">Log persistence implementation</param>
/// <param name="batchSender">Batch sender implementation</param>
public class BatchedTransport
    : LogTransport, IDisposable
{
    private readonly ILogFormatter formatter;
    private const int MaxLogsPendingToBeSavedDisk = 5;
    /// <summary>
    /// The queue is bounded to 5 entries; once full, further entries are dropped rather than
    /// blocking the caller.
    /// </summary>
    private readonly BlockingCollection<LogEntry> logQueue = new(MaxLogsPendingToBeSavedDisk);
    private readonly ILogPersistence persistence;
    private readonly IBatchSender batchSender;
    private readonly CancellationTokenSource cancellationTokenSource = new();
    private readonly Thread backgroundThread;
    private readonly SemaphoreSlim batchSemaphore = new SemaphoreSlim(1, 1);
    private readonly int maxBatchSize;

    internal Task BatchProcessingTask { get; private set; } = Task.CompletedTask;
    internal Task InitializationTask { get; }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="config">Configuration options</param>
    /// <param name="formatter">Log formatter</param>
    /// <param name="persistence">Log Persistence</param>
    /// <param name="batchSender">Log Batch Sender</param>
    public BatchedTransport(BatchedTransportConfig config, ILogFormatter formatter, ILogPersistence persistence,
        IBatchSender batchSender) : this(config, persistence, formatter, batchSender, TimeProvider.System)
    {
    }

    internal BatchedTransport(BatchedTransportConfig config, ILogPersistence persistence, ILogFormatter formatter,
        IBatchSender batchSender, TimeProvider timeProvider)
    {
        this.maxBatchSize = config.MaxBatchSize;
        this.persistence = persistence;
        this.formatter = formatter;
        this.batchSender = batchSender;

        // Create a dedicated background thread for queue processing
        this.backgroundThread = new Thread(() => this.BackgroundProcessor(cancellationTokenSource.Token))
        {
            IsBackground = true,
        };
        this.backgroundThread.Start();

        // Setup the flush timer with the specified interval
        timeProvider.CreateTimer(this.OnTimerElapsed,
            null,
            config.FlushInterval,
            config.FlushInterval);

        // Retry any unsent logs
        this.InitializationTask = Task.Run(async () => await this.SendBatchAsync(), cancellationTokenSource.Token);
    }

    protected internal override void Handle(LogEntry log)
    {
        // Non-blocking add
        logQueue.TryAdd(log);
    }

    private void BackgroundProcessor(CancellationToken cancellationToken)
    {
        try
        {
            while (!cancellationToken.IsCancellationRequested)
            {
                try
                {
                    // Block until an item is available
                    LogEntry log = logQueue.Take(cancellationToken);
                    string? formattedLog = this.formatter.Format(log);

                    if (formattedLog is null)
                    {
                        continue;
                    }

                    // PutLog returns the number of stored logs, which decides when a batch is
                    // large enough to send.
                    int currentCount = this.persistence.PutLog(formattedLog, log.Timestamp);
                    bool batchReady = currentCount >= this.maxBatchSize;

                    // This check only skips obvious contention; a send can still queue behind the
                    // semaphore, which then serialises it.
                    if (batchReady && this.batchSemaphore.CurrentCount > 0)
                    {
                        // Fire async processing task
                        _ = Task.Run(this.SendBatchAsync, cancellationToken);
                    }
                }
                catch (Exception)
                {
                    // do nothing ;)
                }
            }
        }
        catch (Exception)
        {
            // do nothing ;)
        }
    }

    private void OnTimerElapsed(object? state)
    {
        if (this.batchSemaphore.CurrentCount <= 0)
        {
            return;
        }

        // Fire-and-forget task
        _ = this.SendBatchAsync();
    }

    public async Task FlushAsync()
    {
        await this.SendBatchAsync();
    }

    private async Task SendBatchAsync()
    {
        var tcs = new TaskCompletionSource();
        try
        {
            // Acquire lock asynchronously
            await this.batchSemaphore.WaitAsync();

            // Published after taking the semaphore so callers awaiting it see the send that is
            // actually running.
            this.BatchProcessingTask = tcs.Task;

            List<(long, string)> logs = this.persistence.GetLogs(this.maxBatchSize).ToList();
            if (logs.Count == 0)
            {
                return;
            }

            string batch = this.formatter.BuildBatch(logs.Select(l => l.Item2));
            // Logs are deleted only after the sender succeeds, so a failed send leaves them
            // persisted for the next attempt.
            await this.batchSender.SendBatchAsync(batch, this.cancellationTokenSource.Token);

            this.persistence.DeleteLogs(logs.Select(l => l.Item1));
        }
        catch (Exception e)
        {
            tcs.SetException(e);
            Console.WriteLine(e);
            throw;
        }
        finally
        {
            // On failure SetException has already run, so only a successful or empty pass
            // completes the task here.
            if (!tcs.Task.IsFaulted)
            {
                tcs.SetResult();
            }

            this.batchSemaphore.Release();
        }
    }

    /// <summary>
    /// Stop the transport
    /// </summary>
    public void Stop()
    {
        this.cancellationTokenSource.Cancel();
        this.backgroundThread.Join(); // Wait for background thread to finish
    }

    /// <summary>
    /// Waits up to about 110 ms for the queue to drain, then gives the thread 50 ms to finish
    /// persisting the last entry.
    /// </summary>
    internal async Task EnsureDequeuedAsync()
    {
        int retries = 0;
        while (this.logQueue.Count > 0)
        {
            await Task.Delay(10);
            if (retries++ > 10)
            {
                throw new InvalidOperationException("Log queue is not empty after 10 retries");
            }
        }

        // needed to allow the background thread time to process the queue
        await Task.Delay(50);
    }

    public void Dispose()
    {
        // The thread must be stopped before the queue it blocks on is disposed.
        Stop();

        // Wait for the initial send and any send holding the semaphore before releasing resources.
        try
        {
            this.InitializationTask.Wait();
        }
        catch (AggregateException)
        {
        }

        this.batchSemaphore.Wait();

        this.logQueue.Dispose();
        this.persistence.Dispose();
        this.cancellationTokenSource.Dispose();
        this.batchSemaphore.Dispose();
        // These tasks have completed by now, as Task.Dispose throws on a running task.
        this.InitializationTask.Dispose();
        this.BatchProcessingTask.Dispose();
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Configuration options
    /// </summary>
    public record BatchedTransportConfig
    {
        /// <summary>
        /// Maximum number of logs to send in a batch
        /// </summary>
        public int MaxBatchSize { get; set; } = 20;

        /// <summary>
        /// How often to flush the batch
        /// </summary>
        public TimeSpan FlushInterval { get; set; } = TimeSpan.FromSeconds(30);
    }
}
