using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Lorrivik.Logging.Core;

namespace EveryDollar.Events;

[GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
[ExcludeFromCodeCoverage]
public record VideoPlaybackExited : TrackBase
{
	private string contentAssetId;

	private int position;

	private int totalLength;

	[GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
	[ExcludeFromCodeCoverage]
	protected override string EventName => "VideoPlaybackExited";

	[GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
	[ExcludeFromCodeCoverage]
	public string ContentAssetId
	{
		get
		{
			return contentAssetId;
		}
		set
		{
			contentAssetId = value;
		}
	}

	[GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
	[ExcludeFromCodeCoverage]
	public int Position
	{
		get
		{
			return position;
		}
		set
		{
			position = value;
		}
	}

	[GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
	[ExcludeFromCodeCoverage]
	public int TotalLength
	{
		get
		{
			return totalLength;
		}
		set
		{
			totalLength = value;
		}
	}

	[GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
	[ExcludeFromCodeCoverage]
	protected override IEnumerable<(string, Func<object>)> EventPropertyGetters()
	{
		yield return ("ContentAssetId", () => ContentAssetId);
		yield return ("Position", () => Position);
		yield return ("TotalLength", () => TotalLength);
	}
}
