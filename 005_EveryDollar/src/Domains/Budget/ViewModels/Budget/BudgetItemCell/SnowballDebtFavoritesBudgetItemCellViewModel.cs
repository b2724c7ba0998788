/*
 * Favorite copy of a snowball debt cell. The base favorite handles amount editing and forwarding,
 * while the guidance values are read from the wrapped snowball cell. The base re-raises every
 * change of that cell under the same name, so bindings to these properties refresh when it
 * announces them.
 */
using EveryDollar.Domains.Budget.Models.BudgetItems;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell;

public partial class SnowballDebtFavoritesBudgetItemCellViewModel : FavoriteBudgetItemCellViewModel, ISnowballDebtBudgetItemCellViewModel
{
    /// <summary>
    /// Guidance values are read from the snowball debt's own cell.
    /// </summary>
    private ISnowballDebtBudgetItemCellViewModel snowballDebtCellViewModel;

    public SnowballDebtFavoritesBudgetItemCellViewModel(ISnowballDebtBudgetItemCellViewModel snowballDebtCellViewModel)
        : base(snowballDebtCellViewModel)
    {
        // Kept alongside the base's CellViewModel so the snowball-specific members can be read
        // without a cast.
        this.snowballDebtCellViewModel = snowballDebtCellViewModel;
    }

    public bool IsSmallestDebtIndicatorVisible => snowballDebtCellViewModel.IsSmallestDebtIndicatorVisible;

    public bool IsOnTrackLabelVisible => snowballDebtCellViewModel.IsOnTrackLabelVisible;

    public bool IsOffTrackLabelVisible => snowballDebtCellViewModel.IsOffTrackLabelVisible;

    public bool IsPaidOff => snowballDebtCellViewModel.IsPaidOff;

    public bool IsActive => snowballDebtCellViewModel.IsActive;

    public decimal? RecommendedPayment => snowballDebtCellViewModel.RecommendedPayment;

    public string OffTrackLabel => snowballDebtCellViewModel.OffTrackLabel;

    public RdsColors LabelTextColor => snowballDebtCellViewModel.LabelTextColor;
}
