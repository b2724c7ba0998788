/*
 * Wraps one AllocationModel so its amount can be edited as a positive magnitude, then rebuilds a
 * signed model. GetAllocation copies the fixed fields back and takes the merchant from the caller.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Shared.Allocations.Models;

namespace EveryDollar.Domains.Transactions.ViewModels;

public class AllocationViewModel(AllocationModel allocation) : ObservableObject
{
  public bool? FocusOnLoad { get; set; } = false;

  public string BudgetItemId { get; } = allocation.BudgetItemId;
  public string Merchant { get; } = allocation.Merchant;
  public string Label { get; } = allocation.Label;

  public decimal AbsoluteAmount
  {
    get => absoluteAmount;
    set => SetProperty(ref absoluteAmount, value);
  }

  /// <summary>
  /// Only the magnitude is kept, so an amount of -25.50 is edited as 25.50.
  /// </summary>
  private decimal absoluteAmount = Math.Abs(allocation.Amount);
  private string Id { get; } = allocation.Id;
  private string BudgetId { get; } = allocation.BudgetId;
  private string TransactionId { get; } = allocation.TransactionId;
  private DateTime Date { get; } = allocation.Date;

  /// <summary>
  /// The sign comes from the type: Income keeps 25.50, and any other type gives -25.50.
  /// </summary>
  public AllocationModel GetAllocation(TransactionType type, string merchant)
  {
    return new AllocationModel
    {
      Id = Id, BudgetId = BudgetId, BudgetItemId = BudgetItemId, TransactionId = TransactionId, Date = Date,
      Merchant = merchant, Label = Label,
      Amount = type == TransactionType.Income ? AbsoluteAmount : -AbsoluteAmount
    };
  }
}
