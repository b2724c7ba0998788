/*
 * Disposable page contract exposing its older budget list view and budget scroll view.
 */
using System;
using EveryDollar.Domains.Budget.Controls.BudgetListView;
using EveryDollar.Domains.Budget.Controls.BudgetScrollView;

namespace EveryDollar.Domains.Budget.Pages;

public interface IBudgetPageOld : IDisposable
{
    BudgetListViewOld BudgetGroupListView { get; }

    BudgetScrollViewOld BudgetScrollView { get; }
}
