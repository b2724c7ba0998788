/*
 * Declares the asynchronous operations a caller can run against the budget service. These cover
 * budgets, budget items and their due dates, the buffer, fill schedules, paycheck plans, insights
 * and transactions. Every method takes a CorrelationVector and a CancellationToken and returns a
 * Task of BudgetServiceResult. The generic form carries a contract payload, and the plain form
 * carries only the outcome. Most budget-scoped calls identify the budget by a string id, and
 * item-level calls add a long budget item id.
 */
using Microsoft.CorrelationVector;
using Lorrivik.SelsaRa.Budget.Client.Contracts;
using Lorrivik.SelsaRa.Budget.Client.Contracts.FillPlan;
using Lorrivik.SelsaRa.Budget.Client.Contracts.FillSchedule;
using Lorrivik.SelsaRa.Budget.Client.Contracts.Insights;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Lorrivik.SelsaRa.Budget.Client.Clients;

public interface IBudgetClient
{
    Task<BudgetServiceResult<BudgetContract>> CreateBudgetAsync(
        DateTime destinationDate,
        CorrelationVector correlationVector,
        CancellationToken cancellationToken
    );

    /// <summary>
    /// Takes the id of the budget to copy and the month it should land in; the result carries a
    /// BudgetContract.
    /// </summary>
    Task<BudgetServiceResult<BudgetContract>> CloneBudgetAsync(
        string budgetIdToClone,
        DateTime budgetMonthDestination,
        CorrelationVector correlationVector,
        CancellationToken cancellationToken
    );

    /// <summary>
    /// Takes no budget id, unlike GetBudgetAsync, so its summary is not scoped by any argument
    /// here.
    /// </summary>
    Task<BudgetServiceResult<BudgetSummaryContract>> GetBudgetSummaryAsync(
        CorrelationVector cv,
        CancellationToken cancellationToken
    );

    Task<BudgetServiceResult<BudgetContract>> GetBudgetAsync(
        string budgetId,
        CorrelationVector correlationVector,
        CancellationToken cancellationToken
    );

    /// <summary>
    /// ResetBudgetAsync and ResetBudgetPlannedAmountsAsync share one signature, and each returns a
    /// BudgetContract.
    /// </summary>
    Task<BudgetServiceResult<BudgetContract>> ResetBudgetAsync(
        string budgetId,
        CorrelationVector cv,
        CancellationToken cancellationToken
    );

    Task<BudgetServiceResult<BudgetContract>> ResetBudgetPlannedAmountsAsync(
        string budgetId,
        CorrelationVector cv,
        CancellationToken cancellationToken
    );

    /// <summary>
    /// The result carries no payload, so any changed item or budget state has to be read back
    /// through another call such as GetBudgetAsync.
    /// </summary>
    Task<BudgetServiceResult> ConvertBudgetItemToFundAsync(
        string budgetId,
        long budgetItemId,
        BudgetItemConvertRequest convertRequest,
        CorrelationVector cv,
        CancellationToken cancellationToken
    );

    /// <summary>
    /// The ids travel as an ordered IList, and that sequence is the information this call conveys.
    /// </summary>
    Task<BudgetServiceResult> ReorderBudgetItemsAsync(
        string budgetId,
        IList<long> budgetItemIds,
        CorrelationVector correlationVector,
        CancellationToken cancellationToken
    );

    Task<BudgetServiceResult<BudgetItemContract>> CreateBudgetItemAsync(
        string budgetId,
        BudgetItemContract budgetItem,
        CorrelationVector cv,
        CancellationToken cancellationToken
    );

    /// <summary>
    /// Takes a patch request contract, not the full BudgetItemContract that CreateBudgetItemAsync
    /// accepts.
    /// </summary>
    Task<BudgetServiceResult<BudgetItemContract>> UpdateBudgetItemAsync(
        string budgetId,
        long budgetItemId,
        BudgetItemPatchRequestContract budgetItemRequest,
        CorrelationVector cv,
        CancellationToken cancellationToken
    );

    Task<BudgetServiceResult> DeleteBudgetItemAsync(
        string budgetId,
        long budgetItemId,
        CorrelationVector cv,
        CancellationToken cancellationToken
    );

    /// <summary>
    /// Pairs with UpdateBudgetItemDueDateAsync below; this delete returns no item, while the update
    /// returns the BudgetItemContract.
    /// </summary>
    Task<BudgetServiceResult> DeleteBudgetItemDueDateAsync(
        string budgetId,
        long budgetItemId,
        CorrelationVector correlationVector,
        CancellationToken cancellationToken
    );

    Task<BudgetServiceResult<BudgetItemContract>> UpdateBudgetItemDueDateAsync(
        string budgetId,
        long budgetItemId,
        BudgetItemDueDateRequestContract dueDateContract,
        CorrelationVector correlationVector,
        CancellationToken cancellationToken
    );

    /// <summary>
    /// Takes the same arguments as CreateBudgetItemAsync but returns no created item.
    /// </summary>
    Task<BudgetServiceResult> CreateSnowballDebtBudgetItemAsync(
        string budgetId,
        BudgetItemContract budgetItem,
        CorrelationVector cv,
        CancellationToken cancellationToken
    );

    /// <summary>
    /// Sets only a decimal target amount on one item and returns the item contract.
    /// </summary>
    Task<BudgetServiceResult<BudgetItemContract>> UpdateBudgetItemFundTargetAmountAsync(
        string budgetId,
        long budgetItemId,
        decimal targetAmount,
        CorrelationVector cv,
        CancellationToken cancellationToken
    );

    Task<BudgetServiceResult<BufferContract>> GetBufferAsync(
        string budgetId,
        CorrelationVector correlationVector,
        CancellationToken cancellationToken
    );

    /// <summary>
    /// Pairs with GetBufferAsync; the buffer is set from a single decimal amount for the given
    /// budget.
    /// </summary>
    Task<BudgetServiceResult<BufferContract>> CreateOrUpdateBufferAsync(
        string budgetId,
        decimal bufferAmount,
        CorrelationVector correlationVector,
        CancellationToken cancellationToken
    );

    /// <summary>
    /// Scoped by budget id and item id, whereas UpdateBudgetItemFillScheduleAsync below gets
    /// neither.
    /// </summary>
    Task<BudgetServiceResult<FillScheduleContract>> UpsertBudgetItemFillScheduleAsync(
        string budgetId,
        long budgetItemId,
        FillScheduleContract contract,
        CorrelationVector correlationVector,
        CancellationToken cancellationToken
    );

    Task<BudgetServiceResult<IEnumerable<FillPlanContract>>> GetPaycheckPlanAsync(
        DateTime startDate,
        DateTime endDate,
        CorrelationVector correlationVector,
        CancellationToken cancellationToken
    );

    /// <summary>
    /// Has no budget or item id parameter, so which schedule is meant must be carried inside the
    /// contract.
    /// </summary>
    Task<BudgetServiceResult<FillScheduleContract>> UpdateBudgetItemFillScheduleAsync(
        FillScheduleContract fillScheduleContract,
        CorrelationVector correlationVector,
        CancellationToken cancellationToken
    );

    Task<BudgetServiceResult> DeleteFillSchedulesAsync(
        string budgetId,
        CorrelationVector correlationVector,
        CancellationToken cancellationToken
    );

    Task<BudgetServiceResult<List<FillScheduleContract>>> GetFillSchedulesAsync(
        string budgetId,
        CorrelationVector correlationVector,
        CancellationToken cancellationToken
    );

    /// <summary>
    /// Target comes before source, and both are strings, so swapped arguments still compile.
    /// </summary>
    Task<BudgetServiceResult<List<FillScheduleContract>>> CloneFillSchedulesAsync(
        string targetBudgetId,
        string sourceBudgetId,
        CorrelationVector correlationVector,
        CancellationToken cancellationToken
    );

    Task<BudgetServiceResult<InsightsContract>> GetInsightsByDateRangeAsync(
        DateTime startDate,
        DateTime endDate,
        CorrelationVector correlationVector,
        CancellationToken cancellationToken
    );

    /// <summary>
    /// The extra bool selects deleted transactions within the start and end dates.
    /// </summary>
    Task<BudgetServiceResult<List<TransactionContract>>> GetTransactionsByDateRangeAsync(
        DateTime startDate,
        DateTime endDate,
        bool deleted,
        CorrelationVector cv,
        CancellationToken cancellationToken
    );

    /// <summary>
    /// Transaction ids are strings, while budget item ids elsewhere in this interface are longs.
    /// </summary>
    Task<BudgetServiceResult<TransactionContract>> GetTransactionAsync(string id, CorrelationVector cv, CancellationToken cancellationToken);

    Task<BudgetServiceResult<TransactionContract>> CreateTransactionAsync(
        TransactionContract transaction,
        CorrelationVector cv,
        CancellationToken cancellationToken
    );

    Task<BudgetServiceResult<TransactionContract>> UpdateTransactionAsync(
        TransactionContract transaction,
        CorrelationVector cv,
        CancellationToken cancellationToken
    );

    /// <summary>
    /// Works on a batch of ids and returns no payload; RestoreTransactionsAsync below takes the
    /// same batch and returns the restored contracts.
    /// </summary>
    Task<BudgetServiceResult> DeleteTransactionsAsync(IEnumerable<string> ids, CorrelationVector cv, CancellationToken cancellationToken);

    Task<BudgetServiceResult<List<TransactionContract>>> RestoreTransactionsAsync(
        IEnumerable<string> ids,
        CorrelationVector cv,
        CancellationToken cancellationToken
    );
}
