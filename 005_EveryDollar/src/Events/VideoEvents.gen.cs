using Lorrivik.Logging.Core;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
namespace EveryDollar.Events
{
[GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
[ExcludeFromCodeCoverage]
public record VideoContentStarted : TrackBase
{
    [GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
    [ExcludeFromCodeCoverage]
    protected override string EventName => "VideoContentStarted";
    [GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
    [ExcludeFromCodeCoverage]
    public string AssetId { get; set; }
    [GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
    [ExcludeFromCodeCoverage]
    public string Title { get; set; }
    [GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
    [ExcludeFromCodeCoverage]
    public int Position { get; set; }
    [GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
    [ExcludeFromCodeCoverage]
    public int TotalLength { get; set; }
    [GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
    [ExcludeFromCodeCoverage]
    protected override IEnumerable<ValueTuple<string, Func<object>>> EventPropertyGetters()
    {
        yield return new ValueTuple<string, Func<object>>("AssetId", () => AssetId);
        yield return new ValueTuple<string, Func<object>>("Title", () => Title);
        yield return new ValueTuple<string, Func<object>>("Position", () => Position);
        yield return new ValueTuple<string, Func<object>>("TotalLength", () => TotalLength);
    }
}
[GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
[ExcludeFromCodeCoverage]
public record VideoContentCompleted : TrackBase
{
    [GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
    [ExcludeFromCodeCoverage]
    protected override string EventName => "VideoContentCompleted";
    [GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
    [ExcludeFromCodeCoverage]
    public string AssetId { get; set; }
    [GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
    [ExcludeFromCodeCoverage]
    public string Title { get; set; }
    [GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
    [ExcludeFromCodeCoverage]
    public int Position { get; set; }
    [GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
    [ExcludeFromCodeCoverage]
    public int TotalLength { get; set; }
    [GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
    [ExcludeFromCodeCoverage]
    protected override IEnumerable<ValueTuple<string, Func<object>>> EventPropertyGetters()
    {
        yield return new ValueTuple<string, Func<object>>("AssetId", () => AssetId);
        yield return new ValueTuple<string, Func<object>>("Title", () => Title);
        yield return new ValueTuple<string, Func<object>>("Position", () => Position);
        yield return new ValueTuple<string, Func<object>>("TotalLength", () => TotalLength);
    }
}
[GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
[ExcludeFromCodeCoverage]
public record VideoPlaybackStarted : TrackBase
{
    [GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
    [ExcludeFromCodeCoverage]
    protected override string EventName => "VideoPlaybackStarted";
    [GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
    [ExcludeFromCodeCoverage]
    public string ContentAssetId { get; set; }
    [GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
    [ExcludeFromCodeCoverage]
    public int Position { get; set; }
    [GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
    [ExcludeFromCodeCoverage]
    public int TotalLength { get; set; }
    [GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
    [ExcludeFromCodeCoverage]
    protected override IEnumerable<ValueTuple<string, Func<object>>> EventPropertyGetters()
    {
        yield return new ValueTuple<string, Func<object>>("ContentAssetId", () => ContentAssetId);
        yield return new ValueTuple<string, Func<object>>("Position", () => Position);
        yield return new ValueTuple<string, Func<object>>("TotalLength", () => TotalLength);
    }
}
}
