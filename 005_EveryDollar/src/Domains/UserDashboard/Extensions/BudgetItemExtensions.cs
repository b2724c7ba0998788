/*
 * Maps a budget item into the dashboard's favorite tile view model. It picks a progress color from
 * the item's status and formats the remaining amount according to the currency mode. Each call
 * builds a new object, so callers copy fields over when they must keep an existing instance.
 */
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Domains.UserDashboard.ViewModels;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Domains.UserDashboard.Extensions;

public static class BudgetItemExtensions
{
    public static DashboardFavoriteViewModel ToDashboardFavoriteViewModel(this IBudgetItemModel budgetItem, CurrencyConverterMode currencyConverterMode)
    {
        // Any status other than NoneTracked or OverTracked gets the default color, and any mode
        // other than WholeDollar gets cent formatting.
        DashboardFavoriteViewModel viewModel = new()
        {
            Id = budgetItem.Id,
            Label = budgetItem.Label,
            ProgressColor = budgetItem.Status switch
            {
                BudgetItemStatus.NoneTracked => RdsColors.DataVisFlatCoastal,
                BudgetItemStatus.OverTracked => RdsColors.DataVisFlatGem,
                _ => RdsColors.DataVisFlatPacificLight
            },
            RemainingAmountFormatted = currencyConverterMode == CurrencyConverterMode.WholeDollar
                ? budgetItem.RemainingAmount.AbbreviateCurrencyNegativeSignedWithoutCents()
                : budgetItem.RemainingAmount.AbbreviateCurrencyNegativeSignedWithCents(),
            SpentAmountProgress = budgetItem.SpentAmountProgress
        };

        return viewModel;
    }
}
