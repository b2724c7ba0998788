/*
 * Carries the budget item whose property changed to FavoriteUpdated event handlers.
 */
using EveryDollar.Domains.Budget.Models.BudgetItems;

namespace EveryDollar.Domains.UserDashboard.Events;

public class FavoriteUpdatedEventArgs(IBudgetItemModel updated) : EventArgs
{
    public IBudgetItemModel Updated { get; } = updated;
}
