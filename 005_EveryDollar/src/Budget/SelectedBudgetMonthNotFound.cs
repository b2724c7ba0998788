using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Lorrivik.Logging.Core;

namespace EveryDollar.Budget;

[GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
[ExcludeFromCodeCoverage]
public record SelectedBudgetMonthNotFound : EventBase
{
	private string selectedBudgetMonth;

	private string today;

	private int budgetMonthsCount;

	private string budgetMonths;

	[GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
	[ExcludeFromCodeCoverage]
	protected override string GetEventId()
	{
		return "EveryDollar.Budget.SelectedBudgetMonthNotFound";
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
	public string Today
	{
		get
		{
			return today;
		}
		set
		{
			today = value;
		}
	}

	[GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
	[ExcludeFromCodeCoverage]
	public int BudgetMonthsCount
	{
		get
		{
			return budgetMonthsCount;
		}
		set
		{
			budgetMonthsCount = value;
		}
	}

	[GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
	[ExcludeFromCodeCoverage]
	public string BudgetMonths
	{
		get
		{
			return budgetMonths;
		}
		set
		{
			budgetMonths = value;
		}
	}

	[GeneratedCode("Lorrivik.Logging.Bond.SourceGen", null)]
	[ExcludeFromCodeCoverage]
	protected override IEnumerable<(string, Func<object>)> EventPropertyGetters()
	{
		yield return ("SelectedBudgetMonth", () => SelectedBudgetMonth);
		yield return ("Today", () => Today);
		yield return ("BudgetMonthsCount", () => BudgetMonthsCount);
		yield return ("BudgetMonths", () => BudgetMonths);
	}
}
