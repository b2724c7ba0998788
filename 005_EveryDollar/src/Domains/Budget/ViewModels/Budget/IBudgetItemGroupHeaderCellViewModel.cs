/*
 * Exposes a group header cell's labels and visibility, and must be disposed.
 */
namespace EveryDollar.Domains.Budget.ViewModels.Budget;

public interface IBudgetItemGroupHeaderCellViewModel : IDisposable
{
    string ViewStateLabel { get; }
    string GroupName { get; }
    bool IsHeaderVisible { get; }
}
