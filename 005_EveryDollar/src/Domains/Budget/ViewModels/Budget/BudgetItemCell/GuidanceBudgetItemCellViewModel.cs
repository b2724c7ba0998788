/*
 * Placeholder row that sits alone in its own group, with group order 5 and the largest possible
 * sort order. It has a fixed id, holds no state and has nothing to release on Dispose.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell;

public sealed class GuidanceBudgetItemCellViewModel : ObservableObject, IBudgetItemCellViewModel
{
    public static string Id => "GuidanceAboveIncome";

    string IBudgetItemCellViewModel.Id => Id;
    public string GroupName => "Guidance";
    public int SortOrder => int.MaxValue;
    public int GroupOrder => 5;

    public void Dispose()
    {
        // Nothing to dispose.
    }
}
