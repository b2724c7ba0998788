/*
 * Parameterless exception for a budget item group that cannot be found; it carries only the
 * default exception message.
 */
using Refit;

namespace EveryDollar.Shared.Exceptions;

public class BudgetItemGroupNotFoundException : Exception
{
    public BudgetItemGroupNotFoundException()
    {
    }
}
