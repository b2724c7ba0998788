/*
 * Pairs a due date contract with a label, both set at initialization.
 */
using Lorrivik.SelsaRa.Budget.Client.Contracts;

namespace EveryDollar.Domains.Budget.Models.BudgetItems;

public class DueDateBudgetItemModel
{
    public DueDateContract DueDate { get; init; }
    public string Label { get; init; }
}
