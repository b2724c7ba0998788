/*
 * Sinking fund item that adds a non-nullable target date.
 */
using System;

namespace EveryDollar.Domains.Budget.Models.BudgetItems;

public interface IGoalBudgetItemModel : ISinkingFundBudgetItemModel
{
    DateTime TargetDate { get; }
}
