/*
 * Contract for every row in the budget list: identity, group and ordering, plus change
 * notification and disposal.
 */
using System;
using System.ComponentModel;

namespace EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell;

public interface IBudgetItemCellViewModel : INotifyPropertyChanged, IDisposable
{
    string Id { get; }

    string UniqueId => Id;

    string GroupName { get; }

    int SortOrder { get; }

    int GroupOrder { get; }
}
