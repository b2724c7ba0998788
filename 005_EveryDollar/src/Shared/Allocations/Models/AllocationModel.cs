using CommunityToolkit.Mvvm.ComponentModel;

namespace EveryDollar.Shared.Allocations.Models;

/// <summary>
/// The part of a transaction's amount that is assigned to one budget item.
/// </summary>
public class AllocationModel : ObservableObject
{
    private string? label;
    private string? merchant;
    private DateTime date;
    private decimal amount;

    public string Id { get; init; }
    public string BudgetId { get; init; }
    public string BudgetItemId { get; init; }
    public string TransactionId { get; init; }

    public string? Label
    {
        get => label;
        set => SetProperty(ref label, value);
    }

    public string? Merchant
    {
        get => merchant;
        set => SetProperty(ref merchant, value);
    }

    public DateTime Date
    {
        get => date;
        set => SetProperty(ref date, value);
    }

    public decimal Amount
    {
        get => amount;
        set => SetProperty(ref amount, value);
    }
}
