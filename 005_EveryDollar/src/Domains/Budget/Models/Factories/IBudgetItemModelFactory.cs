/*
 * Builds budget item models from group and item contracts, the item's position, the budget month,
 * the group position and a fill schedule; SetBudgetRepository supplies a budget repository
 * separately.
 */
using System;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Domains.Budget.Services;
using Lorrivik.SelsaRa.Budget.Client.Contracts;

namespace EveryDollar.Domains.Budget.Models.Factories;

public interface IBudgetItemModelFactory
{
    IBudgetItemModel Create(
        BudgetGroupContract groupContract,
        BudgetItemContract itemContract,
        int position,
        DateTime budgetMonth,
        int groupPosition,
        FillSchedule fillSchedule);

    void SetBudgetRepository(IBudgetRepository budgetRepository);
}
