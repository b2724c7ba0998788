/*
 * A titled monthly income group with a preformatted amount string and items.
 */
namespace EveryDollar.Domains.Insights.ViewModels;

public record MonthlyIncomeGroup()
{
    public string Amount { get; init; } = null!;

    public string Title { get; init; } = null!;

    public List<MonthlyIncomeItem> Items { get; init; } = new();
}
