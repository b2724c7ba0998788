/*
 * Holds the display values of one favorite tile. Id is init-only; the other properties have plain
 * setters that raise no change notification.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Domains.UserDashboard.ViewModels;

public class DashboardFavoriteViewModel : ObservableObject
{
    public string Id { get; init; } = string.Empty;
    public string Label { get; set; } = string.Empty;
    public RdsColors ProgressColor { get; set; }
    public double SpentAmountProgress { get; set; }
    public string RemainingAmountFormatted { get; set; } = string.Empty;
}
