/*
 * Checks the analytics logging pipeline at three points. A tracked event built by the logger
 * travels through its Segment batch transport to the server's batch route. An entry given to a
 * transport handler still reaches later transports after an earlier one throws. The Segment
 * formatter writes valid JSON for an identify entry under a comma-decimal culture. The private
 * transports and the handler subclass expose the handler's protected Handle, so entries can be
 * delivered directly.
 */
using System.Globalization;
using System.Net.Http.Json;
using System.Text.Json.Nodes;
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Core.Internal;
using Lorrivik.Logging.Core.Pipeline;
using Lorrivik.Logging.Transports.Segment;

namespace Libraries.Tests;

public class LoggingPipelineTests
{
    /// <summary>
    /// A track event with two properties read through getters; the first test expects its name
    /// spaced out and its keys in snake_case.
    /// </summary>
    private sealed record ElementTapped(string Element, string Screen) : TrackBase
    {
        protected override string EventName => "ElementTapped";

        protected override IEnumerable<(string, Func<object>)> EventPropertyGetters() =>
            [("ElementId", () => this.Element), ("ScreenName", () => this.Screen)];
    }

    // LorrivikLogger.Initialize runs once per process: this is the only test that builds a logger.
    [Fact]
    public async Task TrackedEventGoesThroughSqliteToTheSegmentBatchReceiver()
    {
        var server = await StandInServer.AddressAsync();
        var cache = Directory.CreateTempSubdirectory("libs-segment").FullName;
        LorrivikLoggerBuilder.Create()
            .WithSegmentBatchTransport(SegmentChannel.Mobile, config =>
            {
                // Points the batch transport at the test server's batch route and at a temp cache
                // directory, which the last assert expects to hold the persistence file.
                config.WithWriteKey("WRITEKEY").WithIngestUrl(new Uri(server, "v1/batch").ToString()).WithCacheDirectory(cache);
                // A short flush interval, so the batch is sent while the loop below is still
                // polling.
                config.FlushInterval = TimeSpan.FromMilliseconds(200);
            })
            .Build();

        new ElementTapped("SaveButton", "BudgetScreen").Track("anon-123", "user-9");

        JsonObject received = null;
        // Polls up to 100 times at 100 ms, about ten seconds, until the server holds an event with
        // this anonymous id.
        for (var i = 0; i < 100 && received is null; i++)
        {
            await Task.Delay(100);
            var events = await (await StandInServer.HttpAsync()).GetFromJsonAsync<JsonArray>("v1/batch");
            received = events!.OfType<JsonObject>().FirstOrDefault(e => (string)e["anonymousId"] == "anon-123");
        }

        Assert.NotNull(received);
        // The name ElementTapped arrives as Element Tapped, and the key ElementId arrives as
        // element_id.
        Assert.Equal("Element Tapped", (string)received["event"]);
        Assert.Equal("track", (string)received["type"]);
        Assert.Equal("user-9", (string)received["userId"]);
        Assert.Equal("mobile", (string)received["channel"]);
        Assert.Equal("SaveButton", (string)received["properties"]!["element_id"]);
        Assert.True(File.Exists(Path.Combine(cache, "com.lorrivik.segment.persistence")));
    }

    /// <summary>
    /// Throws on every entry, as a transport with a full disk would.
    /// </summary>
    private sealed class FailingTransport : LogTransport
    {
        protected override void Handle(LogEntry log) => throw new IOException("No space left on device");
    }

    private sealed class KeepingTransport : LogTransport
    {
        public readonly List<LogEntry> Entries = [];

        protected override void Handle(LogEntry log) => this.Entries.Add(log);
    }

    /// <summary>
    /// Exposes the handler's protected Handle as Deliver, so a test can push one entry through all
    /// transports.
    /// </summary>
    private sealed class Transports(params LogTransport[] transports) : LogTransportHandler(transports)
    {
        public void Deliver(LogEntry log) => this.Handle(log);
    }

    // The first transport fails on the entry (its disk is full).
    [Fact]
    public void EntryReachesTheTransportsAfterOneThatFails()
    {
        var kept = new KeepingTransport();
        var entry = new AnalyticsLogEntry { EventType = "Track", EventName = "ElementTapped", AnonymousId = "anon-1", Properties = [] };

        // The failing transport comes first, so the kept one receives the entry only if the
        // handler carries on after the exception.
        new Transports(new FailingTransport(), kept).Deliver(entry);

        // The very same entry instance, delivered exactly once.
        Assert.Same(entry, Assert.Single(kept.Entries));
    }

    // A phone set to a comma-decimal language, and a trait holding quotes.
    [Fact]
    public void IdentifyEntryBecomesValidSegmentJsonWithItsTraits()
    {
        var commaCulture = (CultureInfo)CultureInfo.InvariantCulture.Clone();
        // With a comma as decimal separator, a culture-bound number format would write 4250,5 and
        // break the JSON.
        commaCulture.NumberFormat.NumberDecimalSeparator = ",";
        var before = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = commaCulture;
        try
        {
            var entry = new AnalyticsLogEntry
            {
                EventType = "Identify", EventName = "Identity", AnonymousId = "anon-1", UserId = "user-1",
                Properties = new() { ["FirstName"] = "Pat \"PJ\"", ["MonthlyIncome"] = 4250.5 },
            };

            var traits = JsonNode.Parse(new SegmentFormatter(SegmentChannel.Mobile).Format(entry))!["traits"]!;

            Assert.Equal("Pat \"PJ\"", (string)traits["first_name"]);
            // The income must come back as the number 4250.5, and the quoted name unchanged.
            Assert.Equal(4250.5, (double)traits["monthly_income"]);
        }
        finally
        {
            // Restores the culture so later code on this thread is not affected.
            CultureInfo.CurrentCulture = before;
        }
    }
}
