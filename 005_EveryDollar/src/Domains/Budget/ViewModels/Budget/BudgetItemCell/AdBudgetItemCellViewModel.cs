/*
 * Describes an ad cell with fixed Id, group and order values and no backing model; Dispose only
 * suppresses finalization, since there is nothing to release.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell;

public class AdBudgetItemCellViewModel : ObservableObject, IBudgetItemCellViewModel, IDisposable
{
    public static string Id => "IncomeAdGroup";

    /// <summary>
    /// Returns the static Id, so code holding the interface and code holding the type read the same
    /// string.
    /// </summary>
    string IBudgetItemCellViewModel.Id => Id;

    public string GroupName => "FreeUsers_AdGroup";

    public int SortOrder => int.MaxValue;

    public int GroupOrder => 20;

    public void Dispose()
    {
        GC.SuppressFinalize(this);
    }
}
