using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Lorrivik.Logging.Core;

namespace EveryDollar.Budget;

[GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
[ExcludeFromCodeCoverage]
public record SelectedBudgetMonthOutOfRange : EventBase
{
	private string selectedBudgetMonth;

	private string displayStartBudgetMonth;

	private string displayEndBudgetMonth;

	[GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
	[ExcludeFromCodeCoverage]
	protected override string GetEventId()
	{
		return "EveryDollar.Budget.SelectedBudgetMonthOutOfRange";
	}

	[GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
	[ExcludeFromCodeCoverage]
	public string SelectedBudgetMonth
	{
		get
		{
			return selectedBudgetMonth;
		}
		set
		{
			selectedBudgetMonth = value;
		}
	}

	[GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
	[ExcludeFromCodeCoverage]
	public string DisplayStartBudgetMonth
	{
		get
		{
			return displayStartBudgetMonth;
		}
		set
		{
			displayStartBudgetMonth = value;
		}
	}

	[GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
	[ExcludeFromCodeCoverage]
	public string DisplayEndBudgetMonth
	{
		get
		{
			return displayEndBudgetMonth;
		}
		set
		{
			displayEndBudgetMonth = value;
		}
	}

	[GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
	[ExcludeFromCodeCoverage]
	protected override IEnumerable<(string, Func<object>)> EventPropertyGetters()
	{
		yield return ("SelectedBudgetMonth", () => SelectedBudgetMonth);
		yield return ("DisplayStartBudgetMonth", () => DisplayStartBudgetMonth);
		yield return ("DisplayEndBudgetMonth", () => DisplayEndBudgetMonth);
	}
}
