/*
 * Codes for budget item errors: invalid type, label conflicts by month or reserved label, or
 * unknown.
 */
namespace EveryDollar.Domains.Budget.Exceptions.Budget;

public enum BudgetItemErrorCode
{
    InvalidItemType,
    ItemLabelConflictTargetMonth,
    ItemLabelConflictOtherMonth,
    GroupLabelConflictTargetMonth,
    GroupLabelConflictOtherMonth,
    GroupLabelConflictReservedLabel,
    UnknownError,
}
