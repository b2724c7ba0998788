/*
 * A page exposing its budget list view, and disposable by its owner.
 */
using System;
using EveryDollar.Budget;


namespace EveryDollar.Domains.Budget.Pages;

public interface IBudgetPage : IDisposable
{
    BudgetListView BudgetGroupListView { get; }
}
