/*
 * Stores log strings in a local SQLite table and returns them oldest first, to be removed later by
 * id. Each public operation takes the same one-slot semaphore, opens its own connection, runs its
 * SQL and closes the connection, so calls from different threads run one at a time. The
 * constructor creates the directory and the table, so the table exists before any put, get or
 * delete. PutLog keeps the row count near the configured limit by dropping the lowest id. GetLogs
 * yields ids in a form that DeleteLogs accepts.
 */
using System.Text;
using Lorrivik.Logging.Core;
using SQLite;

namespace Lorrivik.Logging.Persistence.Sqlite;

/// <summary>
///     Sqlite log persistence implementation.
/// </summary>
public sealed class SqlitePersistence : ILogPersistence, IDisposable
{
    /// <summary>
    /// The {0} placeholder receives the db argument, so each db name gets its own database file in
    /// the cache directory.
    /// </summary>
    internal const string DatabaseFileName = "com.lorrivik.{0}.persistence";

    private const string TableName = "logs";
    private const string ColumnId = "oid";
    private const string ColumnLog = "log";
    private const string ColumnTimestamp = "timestamp";

    /// <summary>
    /// The oid column autoincrements, so its order follows insertion order; GetLogs ordering and
    /// the oldest-row deletion both rely on that.
    /// </summary>
    private const string CreateLogsSql =
        $"CREATE TABLE IF NOT EXISTS `{TableName}`(`{ColumnId}` INTEGER PRIMARY KEY AUTOINCREMENT,`{ColumnLog}` TEXT,`{ColumnTimestamp}` TEXT);";

    private const string MaxTableSizeSql = $"SELECT COUNT(*) FROM `{TableName}`";

    private readonly int maxTableSize;

    internal const int PayloadMaxSize = 32768;

    private readonly string databasePath;
    /// <summary>
    /// A single slot means at most one operation touches the database at a time; NoMutex
    /// connections add no serialization of their own.
    /// </summary>
    private readonly SemaphoreSlim semaphore = new(1, 1);
    private readonly TableMapping tableMapping = new(typeof(LogEntry));

    internal SqlitePersistence(string cacheDirectory, string db, int maxLogStorage, bool connectionPooling)
    {
        if (!Directory.Exists(cacheDirectory))
        {
            Directory.CreateDirectory(cacheDirectory);
        }

        this.databasePath = Path.Combine(cacheDirectory, string.Format(DatabaseFileName, db));
        this.maxTableSize = maxLogStorage;
        this.InitializeDatabase();
    }

    /// <summary>
    ///     Initializes a new instance of the <see cref="SqlitePersistence" /> class.
    /// </summary>
    /// <param name="cacheDirectory">The cache directory.</param>
    /// <param name="db">DB.</param>
    /// <param name="maxLogStorage">The maximum log storage.</param>
    public SqlitePersistence(string cacheDirectory, string db, int maxLogStorage = 500) : this(cacheDirectory, db,
        maxLogStorage,
        true)
    {
    }

    private SQLiteConnection CreateConnection()
    {
        const SQLiteOpenFlags flags =
            SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create | SQLiteOpenFlags.NoMutex |
            SQLiteOpenFlags.ProtectionNone;

        return new SQLiteConnection(this.databasePath, flags, true);
    }

    private void InitializeDatabase()
    {
        using var connection = this.CreateConnection();
        connection.CreateCommand(CreateLogsSql).ExecuteNonQuery();
    }

    /// <summary>
    ///     Stores the specified log.
    /// </summary>
    /// <param name="log">The log.</param>
    /// <param name="timestamp">The timestamp.</param>
    /// <returns>
    ///     The number of log records currently stored in persistence.
    /// </returns>
    public int PutLog(string log, DateTime timestamp)
    {
        this.semaphore.Wait();
        try
        {
            // Size is counted in UTF-8 bytes, not characters, and the limit is exclusive: 32767
            // bytes passes and 32768 throws before any connection opens, while the finally block
            // still releases the semaphore.
            if (Encoding.UTF8.GetByteCount(log) >= PayloadMaxSize)
            {
                throw new
                    InvalidOperationException($"Log is larger than {PayloadMaxSize} bytes, cannot send log.");
            }

            using var connection = this.CreateConnection();

            // The timestamp is written in the round-trip "o" format, so the column holds ISO 8601
            // text.
            connection
                .CreateCommand("INSERT INTO logs (log, timestamp) VALUES (?, ?)", log,
                    timestamp.ToString("o"))
                .ExecuteNonQuery();

            var count = GetTableSize(connection);

            // At most one row is removed per call. With a limit of 500, a count of 501 deletes the
            // lowest oid and returns 500, but a table already holding more rows stays above the
            // limit.
            if (count > this.maxTableSize)
            {
                DeleteOldestLog(connection);
                count--;
            }

            return count;
        }
        finally
        {
            this.semaphore.Release();
        }

        int GetTableSize(SQLiteConnection connection)
        {
            return connection.CreateCommand(MaxTableSizeSql).ExecuteScalar<int>();
        }

        void DeleteOldestLog(SQLiteConnection connection)
        {
            // Remove oldest entry.
            connection.CreateCommand("DELETE FROM logs WHERE oid = (SELECT MIN(oid) FROM logs)")
                .ExecuteNonQuery();
        }
    }

    /// <inheritdoc />
    public IEnumerable<(long id, string log)> GetLogs(int limit)
    {
        // As an iterator, this takes the semaphore only when enumeration starts and releases it
        // when enumeration ends or the enumerator is disposed, so other operations block while a
        // partly read enumeration is held.
        this.semaphore.Wait();
        try
        {
            using var connection = this.CreateConnection();

            // The timestamp column isn't selected, so Timestamp stays null on these entries.
            var logs = connection.CreateCommand("SELECT oid,log FROM logs ORDER BY oid LIMIT ?", limit)
                .ExecuteQuery<LogEntry>(this.tableMapping);

            foreach (var logEntry in logs)
            {
                yield return (logEntry.Id, logEntry.Log);
            }
        }
        finally
        {
            this.semaphore.Release();
        }
    }

    /// <inheritdoc />
    public void DeleteLogs(IEnumerable<long> logs)
    {
        this.semaphore.Wait();
        try
        {
            // The ids are joined into a comma-separated list and placed directly in the IN clause,
            // giving text like "3, 4, 7".
            var logIds = string.Join(", ", logs);

            using var connection = this.CreateConnection();

            connection.CreateCommand($"DELETE FROM {TableName} WHERE {ColumnId} IN ({logIds})")
                .ExecuteNonQuery();
        }
        finally
        {
            this.semaphore.Release();
        }
    }

    /// <inheritdoc />
    public void Dispose()
    {
        // Only the semaphore is released here, since each connection is closed by its own using
        // block.
        this.semaphore.Dispose();
    }

    /// <summary>
    /// Query rows are mapped through tableMapping, and the column names come from the shared
    /// constants, so the mapping matches the table SQL.
    /// </summary>
    private class LogEntry
    {
        [PrimaryKey]
        [AutoIncrement]
        [Column(ColumnId)]
        public long Id { get; set; }

        [Column(ColumnLog)]
        public string? Log { get; set; }

        [Column(ColumnTimestamp)]
        public string? Timestamp { get; set; }
    }
}
