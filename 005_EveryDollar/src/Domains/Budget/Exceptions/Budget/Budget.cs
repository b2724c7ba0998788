
/*
 * Exception types for budget loading, resetting, refreshing and item changes. Types deriving from
 * BudgetException take a status code and a message. The rest derive from Exception and carry only
 * the identifiers or counts that describe the failure, so a catch for BudgetException does not
 * catch them.
 */
namespace EveryDollar.Domains.Budget.Exceptions.Budget;

public class BudgetLoadException : BudgetException
{
    public BudgetLoadException(int statusCode, string message)
        : base(statusCode, message) {}
}

public class BudgetResetException : BudgetException
{
    public BudgetResetException(int statusCode, string message)
        : base(statusCode, message) { }
}

public class BudgetNotLoadedException : Exception
{
    /// <summary>
    /// The message is fixed, and the affected budget is identified only through BudgetId.
    /// </summary>
    public BudgetNotLoadedException(string budgetId) : base("The Budget is not loaded") => BudgetId = budgetId;

    public string BudgetId { get; }
}

public class BudgetsRefreshException : BudgetException
{
    public BudgetsRefreshException(int statusCode, string message)
        : base(statusCode, message) { }
}

public class BudgetItemSplitTransactionException : Exception
{
    /// <summary>
    /// The number of split transactions that block the delete is kept in NumberOfSplitTransactions,
    /// not in the message.
    /// </summary>
    public BudgetItemSplitTransactionException(int numberOfSplitTransactions)
        : base("cannot delete a budget item with split transactions") =>
        NumberOfSplitTransactions = numberOfSplitTransactions;

    public int NumberOfSplitTransactions { get; }
}

public class BudgetItemNotInBudgetException : Exception
{
    public BudgetItemNotInBudgetException(string expectedBudgetId, string budgetItemId)
        : base("The budget item is not in the budget")
    {
        ExpectedBudgetId = expectedBudgetId;
        BudgetItemId = budgetItemId;
    }

    public string ExpectedBudgetId { get; }

    public string BudgetItemId { get; }
}

public class BudgetItemUpdateException : BudgetException
{
    /// <summary>
    /// Keeps a string error code alongside the status code that is passed to BudgetException.
    /// </summary>
    public BudgetItemUpdateException(int statusCode, string errorCode, string message)
        : base(statusCode, message) => ErrorCode = errorCode;

    public string ErrorCode { get; }
}

public class SelectedBudgetMonthNotFoundException : Exception
{
    public SelectedBudgetMonthNotFoundException() { }
}

public class FillScheduleResetException : Exception
{
    public FillScheduleResetException() { }
}
