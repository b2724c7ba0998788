/*
 * One named income amount within a monthly income group.
 */
namespace EveryDollar.Domains.Insights.ViewModels;

public record MonthlyIncomeItem()
{
    public decimal Amount { get; init; }

    public string Name { get; init; } = null!;
}
