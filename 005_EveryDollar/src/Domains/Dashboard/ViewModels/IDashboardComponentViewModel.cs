namespace EveryDollar.Domains.Dashboard.ViewModels;

/// <summary>
/// A card of the dashboard; the template selector picks the card's template by its interface.
/// </summary>
public interface IDashboardComponentViewModel
{
}
