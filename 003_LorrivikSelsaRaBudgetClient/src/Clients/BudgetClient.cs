/*
 * Wraps the budget service's HTTP API. Most public methods build one request with
 * HttpRequestBuilder, send it through the inherited SendAsync, and turn the response into a
 * BudgetServiceResult. The result is typed when a response body is expected and untyped otherwise.
 * The constructor hands the base client its base URL, default timeout and a pipeline callback, and
 * the methods share no mutable state beyond what it stores. Input checks differ by method: some
 * return a local failure, some throw, and many send whatever ids they are given.
 */
using Newtonsoft.Json;
using Lorrivik.Common.ApiClient.Core;
using Lorrivik.SelsaRa.Budget.Client.Common;
using Lorrivik.SelsaRa.Budget.Client.Contracts;
using Lorrivik.SelsaRa.Budget.Client.Contracts.FillPlan;
using Lorrivik.SelsaRa.Budget.Client.Contracts.FillSchedule;
using Lorrivik.SelsaRa.Budget.Client.Contracts.Insights;
using EveryDollar.Common;
using EveryDollar.Common.Exceptions;
using System;
using System.Collections.Generic;
using Microsoft.CorrelationVector;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Lorrivik.SelsaRa.Budget.Client.Clients;

internal partial class BudgetClient : Lorrivik.Common.ApiClient.Core.ApiClient, IBudgetClient
{
    /// <summary>
    /// Shared text for the local failures returned when a budget id is null, empty or whitespace;
    /// those paths use code -42 and build no request.
    /// </summary>
    private const string InvalidBudgetIdMessage = "budget id cannot be null or whitespace";
    /// <summary>
    /// Collaborators stored by the constructor; only retryPolicy and clientLogger are rejected when
    /// null, so the other three may hold null.
    /// </summary>
    private readonly IRetryPolicy retryPolicy;
    private readonly IApiClientLogger clientLogger;
    private readonly IAuthService authService;
    private readonly IUserAgentAttributesProvider userAttributesProvider;
    private readonly HttpMessageHandler requestHandler;

    /// <summary>
    /// Sends only the calendar day of destinationDate: the yyyy-MM-dd format drops the time, so any
    /// two times on the same day produce the same request body.
    /// </summary>
    public async Task<BudgetServiceResult<BudgetContract>> CreateBudgetAsync(DateTime destinationDate, CorrelationVector correlationVector, CancellationToken cancellationToken)
    {
        var request = HttpRequestBuilder.BuildPostRequest().WithUri($"/api/budgets").WithJsonContent(new BudgetCreateRequestContract { Date = destinationDate.ToString("yyyy-MM-dd") }).WithCorrelationVector(correlationVector).Build();
        return await (await SendAsync(request, cancellationToken)).ToResultAsync<BudgetContract>();
    }

    /// <summary>
    /// Clones the budget with the given id, posting the target date in the same day-only format as
    /// CreateBudgetAsync. A blank id short-circuits before any request is built.
    /// </summary>
    public async Task<BudgetServiceResult<BudgetContract>> CloneBudgetAsync(string budgetIdToClone, DateTime destinationDate, CorrelationVector correlationVector, CancellationToken cancellationToken)
    {
        if (string.IsNullOrWhiteSpace(budgetIdToClone))
        {
            return BudgetServiceResult<BudgetContract>.Failure(-42, InvalidBudgetIdMessage);
        }

        var request = HttpRequestBuilder.BuildPostRequest().WithUri($"/api/budgets/{budgetIdToClone}/clone").WithJsonContent(new BudgetCloneRequestContract { Date = destinationDate.ToString("yyyy-MM-dd") }).WithCorrelationVector(correlationVector).Build();
        return await (await SendAsync(request, cancellationToken)).ToResultAsync<BudgetContract>();
    }

    /// <summary>
    /// Uses the same /api/budgets path as CreateBudgetAsync; only GET versus POST tells the two
    /// calls apart.
    /// </summary>
    public async Task<BudgetServiceResult<BudgetSummaryContract>> GetBudgetSummaryAsync(CorrelationVector cv, CancellationToken cancellationToken)
    {
        var request = HttpRequestBuilder.BuildGetRequest().WithUri($"/api/budgets").WithCorrelationVector(cv).Build();
        return await (await SendAsync(request, cancellationToken)).ToResultAsync<BudgetSummaryContract>();
    }

    public async Task<BudgetServiceResult<BudgetContract>> GetBudgetAsync(string budgetId, CorrelationVector cv, CancellationToken cancellationToken)
    {
        // A null, empty or whitespace id, for example "  ", yields Failure(-42,
        // InvalidBudgetIdMessage) and no HTTP call, so callers must inspect the result rather than
        // catch an exception.
        if (string.IsNullOrWhiteSpace(budgetId))
        {
            return BudgetServiceResult<BudgetContract>.Failure(-42, InvalidBudgetIdMessage);
        }

        var request = HttpRequestBuilder.BuildGetRequest().WithUri($"/api/budgets/{budgetId}").WithCorrelationVector(cv).Build();
        return await (await SendAsync(request, cancellationToken)).ToResultAsync<BudgetContract>();
    }

    public async Task<BudgetServiceResult<BudgetContract>> ResetBudgetAsync(string budgetId, CorrelationVector cv, CancellationToken cancellationToken)
    {
        if (string.IsNullOrWhiteSpace(budgetId))
        {
            return BudgetServiceResult<BudgetContract>.Failure(-42, InvalidBudgetIdMessage);
        }

        // POST with no body. The Content-Type header is still set explicitly on the builder, even
        // though nothing is attached.
        var request = HttpRequestBuilder.BuildPostRequest().WithHeader("Content-Type", new[] { "application/json" }).WithUri($"/api/budgets/{budgetId}/reset").WithCorrelationVector(cv).Build();
        return await (await SendAsync(request, cancellationToken)).ToResultAsync<BudgetContract>();
    }

    public async Task<BudgetServiceResult<BudgetContract>> ResetBudgetPlannedAmountsAsync(string budgetId, CorrelationVector cv, CancellationToken cancellationToken)
    {
        if (string.IsNullOrWhiteSpace(budgetId))
        {
            return BudgetServiceResult<BudgetContract>.Failure(-42, InvalidBudgetIdMessage);
        }

        // PUT with no body; the response is read as the full budget contract.
        var request = HttpRequestBuilder.BuildPutRequest().WithUri($"/api/budgets/{budgetId}/resetPlannedAmounts").WithCorrelationVector(cv).Build();
        return await (await SendAsync(request, cancellationToken)).ToResultAsync<BudgetContract>();
    }

    public async Task<BudgetServiceResult> ConvertBudgetItemToFundAsync(string budgetId, long budgetItemId, BudgetItemConvertRequest convertRequest, CorrelationVector cv, CancellationToken cancellationToken)
    {
        if (string.IsNullOrWhiteSpace(budgetId))
        {
            return BudgetServiceResult.Failure(-42, InvalidBudgetIdMessage);
        }

        // Forwards convertRequest unchanged as the JSON body. budgetItemId is not range-checked
        // here, so 0 or a negative id goes into the path as is.
        var request = HttpRequestBuilder.BuildPutRequest().WithUri($"/api/budgets/{budgetId}/items/{budgetItemId}/convert").WithJsonContent(convertRequest).WithCorrelationVector(cv).Build();

        // Uses the synchronous ToResult, so the returned result carries no data from the response
        // body.
        return (await SendAsync(request, cancellationToken)).ToResult();
    }

    public async Task<BudgetServiceResult> ReorderBudgetItemsAsync(string budgetId, IList<long> budgetItemIds, CorrelationVector cv, CancellationToken cancellationToken)
    {
        if (string.IsNullOrWhiteSpace(budgetId))
        {
            return BudgetServiceResult.Failure(-42, InvalidBudgetIdMessage);
        }

        // The list itself is the body, serialized as a JSON array in the caller's order, for
        // example [30, 10, 20].
        var request = HttpRequestBuilder.BuildPutRequest().WithUri($"/api/budgets/{budgetId}/items/reorder").WithJsonContent(budgetItemIds).WithCorrelationVector(cv).Build();
        return (await SendAsync(request, cancellationToken)).ToResult();
    }

    public async Task<BudgetServiceResult<BudgetItemContract>> CreateBudgetItemAsync(
        string budgetId,
        BudgetItemContract budgetItem,
        CorrelationVector cv,
        CancellationToken cancellationToken)
    {
        // Only GroupId is checked: a value of 0 returns failure -99 without sending anything.
        // budgetId is not validated on this path.
        if (budgetItem.GroupId == 0)
        {
            return await Task.FromResult(BudgetServiceResult<BudgetItemContract>.Failure(-99, "GroupId Is Required to create Budget Item"));
        }

        // Maps the item onto the create contract: PlannedAmount becomes AmountBudgeted and GroupId
        // becomes BudgetGroupId. No other fields of budgetItem are sent.
        var requestContract = new BudgetItemCreateRequestContract
        {
            AmountBudgeted = budgetItem.PlannedAmount,
            BudgetGroupId = budgetItem.GroupId,
            Label = budgetItem.Label,
            Type = budgetItem.Type,
            Note = budgetItem.Note,
            IsFavorite = budgetItem.IsFavorite
        };

        var request = HttpRequestBuilder.BuildPostRequest().WithUri($"api/budgets/{budgetId}/items")
            .WithJsonContent(requestContract)
            .WithCorrelationVector(cv)
            .Build();

        return await (await SendAsync(request, cancellationToken)).ToResultAsync<BudgetItemContract>();
    }

    public async Task<BudgetServiceResult<BudgetItemContract>> UpdateBudgetItemAsync(string budgetId, long budgetItemId, BudgetItemPatchRequestContract budgetItemRequest, CorrelationVector cv, CancellationToken cancellationToken)
    {
        // No id checks: budgetId and budgetItemId go straight into the path, and the patch
        // contract is sent as given.
        var request = HttpRequestBuilder.BuildPatchRequest().WithUri($"/api/budgets/{budgetId}/items/{budgetItemId}").WithJsonContent(budgetItemRequest).WithCorrelationVector(cv).Build();
        return await (await SendAsync(request, cancellationToken)).ToResultAsync<BudgetItemContract>();
    }

    public async Task<BudgetServiceResult> DeleteBudgetItemAsync(string budgetId, long budgetItemId, CorrelationVector cv, CancellationToken cancellationToken)
    {
        // Unlike the -42 failures elsewhere, a blank budgetId here throws ArgumentNullException,
        // even when the string is non-null whitespace.
        if (string.IsNullOrWhiteSpace(budgetId))
        {
            throw new ArgumentNullException(nameof(budgetId));
        }

        // Item ids must be positive: 0 or -3 throw ArgumentOutOfRangeException, while 7 passes.
        // Both checks run before any request is built.
        ArgumentOutOfRangeException.ThrowIfNegativeOrZero(budgetItemId, nameof(budgetItemId));

        var request = HttpRequestBuilder.BuildDeleteRequest().WithUri($"api/budgets/{budgetId}/items/{budgetItemId}")
            .WithCorrelationVector(cv)
            .Build();

        return (await SendAsync(request, cancellationToken)).ToResult();
    }

    public async Task<BudgetServiceResult> DeleteBudgetItemDueDateAsync(string budgetId, long budgetItemId, CorrelationVector correlationVector, CancellationToken cancellationToken)
    {
        // Targets the item's due-date sub-path rather than the item. There are no argument checks,
        // and the response body is not read into the result.
        var request = HttpRequestBuilder.BuildDeleteRequest().WithUri($"api/budgets/{budgetId}/items/{budgetItemId}/due-date")
                                        .WithCorrelationVector(correlationVector)
                                        .Build();

        return (await SendAsync(request, cancellationToken)).ToResult();
    }

    public async Task<BudgetServiceResult> CreateSnowballDebtBudgetItemAsync(string budgetId, BudgetItemContract budgetItem, CorrelationVector cv, CancellationToken cancellationToken)
    {
        // Maps the item onto the synced-debt contract. A missing DebtBalance becomes 0 through
        // GetValueOrDefault, so null and zero balances are sent identically; the other fields are
        // copied as they are.
        var requestContract = new SyncedDebtBudgetItemContract
        {
            Label = budgetItem.Label,
            DebtType = budgetItem.DebtType,
            Balance = budgetItem.DebtBalance.GetValueOrDefault(),
            StartingBalance = budgetItem.BudgetStartingBalance,
            MinimumPayment = budgetItem.MinimumPayment,
            Note = budgetItem.Note,
            InterestRate = budgetItem.DebtInterestRate,
            PlannedAmount = budgetItem.PlannedAmount,
            IsFavorite = budgetItem.IsFavorite,
            BudgetGroupId = budgetItem.GroupId
        };

        var request = HttpRequestBuilder.BuildPostRequest().WithUri($"/api/budgets/{budgetId}/debts")
                                        .WithJsonContent(requestContract)
                                        .WithCorrelationVector(cv)
                                        .Build();

        // The created item is not returned; callers learn only success or failure.
        return (await SendAsync(request, cancellationToken)).ToResult();
    }

    public async Task<BudgetServiceResult<BudgetItemContract>> UpdateBudgetItemFundTargetAmountAsync(string budgetId, long budgetItemId, decimal targetAmount, CorrelationVector cv, CancellationToken cancellationToken)
    {
        // Wraps the single decimal in a contract, so the body is a JSON object rather than a bare
        // number.
        var request = HttpRequestBuilder.BuildPutRequest().WithUri($"/api/budgets/{budgetId}/items/{budgetItemId}/target").WithJsonContent(new BudgetItemTargetAmountRequestContract { TargetAmount = targetAmount }).WithCorrelationVector(cv).Build();
        return await (await SendAsync(request, cancellationToken)).ToResultAsync<BudgetItemContract>();
    }

    public async Task<BudgetServiceResult<BudgetItemContract>> UpdateBudgetItemDueDateAsync(string budgetId, long budgetItemId, BudgetItemDueDateRequestContract dueDateRequest, CorrelationVector correlationVector, CancellationToken cancellationToken)
    {
        var request = HttpRequestBuilder.BuildPutRequest().WithUri($"/api/budgets/{budgetId}/items/{budgetItemId}/due-date").WithJsonContent(dueDateRequest)
                                        .WithCorrelationVector(correlationVector).Build();
        return await (await SendAsync(request, cancellationToken)).ToResultAsync<BudgetItemContract>();
    }

    public async Task<BudgetServiceResult<BufferContract>> GetBufferAsync(string budgetId, CorrelationVector correlationVector, CancellationToken cancellationToken)
    {
        // A blank id throws InvalidOperationException here rather than returning a failure result.
        if (string.IsNullOrWhiteSpace(budgetId))
        {
            throw new InvalidOperationException("Cannot call API without a budgetId");
        }

        var request = HttpRequestBuilder.BuildGetRequest()
            .WithUri($"/api/budgets/{budgetId}/buffer")
            .WithHeader("Accept", new[] { "*/*" })
            .WithCorrelationVector(correlationVector)
            .Build();

        // ConfigureAwait(false) on both awaits lets the continuations run without capturing the
        // caller's synchronization context.
        var result = await (await SendAsync(request, cancellationToken).ConfigureAwait(false)).ToResultAsync<BufferContract>().ConfigureAwait(false);
        // The result is rebuilt rather than returned directly. Failures keep the status code and
        // error; successes keep the status code and the data, which the ! operator asserts is
        // non-null.
        if (!result.IsSuccessful)
        {
            return BudgetServiceResult<BufferContract>.Failure(result.StatusCode, result.Error);
        }

        return new BudgetServiceResult<BufferContract>(result.StatusCode, result.Data!);
    }

    public async Task<BudgetServiceResult<BufferContract>> CreateOrUpdateBufferAsync(string budgetId, decimal bufferAmount, CorrelationVector correlationVector, CancellationToken cancellationToken)
    {
        if (string.IsNullOrWhiteSpace(budgetId))
        {
            throw new InvalidOperationException("Cannot call API without a budgetId");
        }

        // The amount travels inside RequestObject, whose property is named bufferAmount on the
        // wire. An amount of 250.00 therefore goes as an object with that single property.
        var request = HttpRequestBuilder.BuildPutRequest()
            .WithUri($"/api/budgets/{budgetId}/buffer")
            .WithHeader("Accept", new[] { "*/*" })
            .WithCorrelationVector(correlationVector)
            .WithJsonContent(new RequestObject { BufferAmount = bufferAmount })
            .Build();

        // Same rebuild of the result as in GetBufferAsync.
        var result = await (await SendAsync(request, cancellationToken).ConfigureAwait(false)).ToResultAsync<BufferContract>().ConfigureAwait(false);
        if (!result.IsSuccessful)
        {
            return BudgetServiceResult<BufferContract>.Failure(result.StatusCode, result.Error);
        }

        return new BudgetServiceResult<BufferContract>(result.StatusCode, result.Data!);
    }

    public async Task<BudgetServiceResult<IEnumerable<FillPlanContract>>> GetPaycheckPlanAsync(DateTime startDate, DateTime endDate,
        CorrelationVector correlationVector, CancellationToken cancellationToken)
    {
        // Not scoped to a budget: the range goes as day-only startDate and endDate query
        // parameters. An endDate earlier than startDate is not checked here.
        var request = HttpRequestBuilder.BuildGetRequest()
            .WithUri("/api/budgets/fill-schedules/plan")
            .WithParameter("startDate", startDate.ToString("yyyy-MM-dd"))
            .WithParameter("endDate", endDate.ToString("yyyy-MM-dd"))
            .WithCorrelationVector(correlationVector)
            .Build();

        return await (await SendAsync(request, cancellationToken)).ToResultAsync<IEnumerable<FillPlanContract>>();
    }

    public async Task<BudgetServiceResult<FillScheduleContract>> UpsertBudgetItemFillScheduleAsync(string budgetId, long budgetItemId, FillScheduleContract contract,
        CorrelationVector correlationVector, CancellationToken cancellationToken)
    {
        // PUT of the whole contract to the item's fill-schedules path; neither budgetId nor
        // budgetItemId is checked.
        var request = HttpRequestBuilder.BuildPutRequest()
            .WithUri($"/api/budgets/{budgetId}/items/{budgetItemId}/fill-schedules")
            .WithJsonContent(contract)
            .WithCorrelationVector(correlationVector)
            .Build();

        return await (await SendAsync(request, cancellationToken)).ToResultAsync<FillScheduleContract>();
    }

    public async Task<BudgetServiceResult<List<FillScheduleContract>>> GetFillSchedulesAsync(string budgetId,
        CorrelationVector correlationVector, CancellationToken cancellationToken)
    {
        var request = HttpRequestBuilder.BuildGetRequest()
            .WithUri($"/api/budgets/{budgetId}/fill-schedules")
            .WithCorrelationVector(correlationVector)
            .Build();

        return await (await SendAsync(request, cancellationToken)).ToResultAsync<List<FillScheduleContract>>();
    }

    public async Task<BudgetServiceResult<FillScheduleContract>> UpdateBudgetItemFillScheduleAsync(FillScheduleContract fillScheduleContract,
        CorrelationVector correlationVector, CancellationToken cancellationToken)
    {
        // The path id comes from fillScheduleContract.Id, so the contract must carry the id of the
        // schedule to change. No budget id takes part in this call.
        var request = HttpRequestBuilder.BuildPutRequest()
            .WithUri($"/api/budgets/fill-schedules/{fillScheduleContract.Id}")
            .WithJsonContent(fillScheduleContract)
            .WithCorrelationVector(correlationVector)
            .Build();

        return await (await SendAsync(request, cancellationToken)).ToResultAsync<FillScheduleContract>();
    }

    public async Task<BudgetServiceResult> DeleteFillSchedulesAsync(string budgetId, CorrelationVector correlationVector,
        CancellationToken cancellationToken)
    {
        if (string.IsNullOrWhiteSpace(budgetId))
        {
            // Same blank-id guard as the budget methods; a valid id deletes the budget's
            // fill-schedules collection with a single DELETE.
            return BudgetServiceResult.Failure(-42, InvalidBudgetIdMessage);
        }

        var request = HttpRequestBuilder.BuildDeleteRequest()
            .WithUri($"/api/budgets/{budgetId}/fill-schedules")
            .WithCorrelationVector(correlationVector)
            .Build();

        var result = await SendAsync(request, cancellationToken);

        return result.ToResult();
    }

    public async Task<BudgetServiceResult<List<FillScheduleContract>>> CloneFillSchedulesAsync(string targetBudgetId, string sourceBudgetId,
        CorrelationVector correlationVector, CancellationToken cancellationToken)
    {
        // sourceBudgetId is interpolated straight into the query string instead of going through
        // WithParameter, so it enters the URL exactly as given.
        var request = HttpRequestBuilder.BuildPostRequest()
            .WithUri($"/api/budgets/{targetBudgetId}/fill-schedules?sourceBudgetId={sourceBudgetId}")
            .WithCorrelationVector(correlationVector)
            .Build();

        // Deep clone throws away the response. Sending the request is method enough
        var result = await SendAsync(request, cancellationToken);

        // A failed clone returns at once, converted to the list-typed error result. On success a
        // second request reads back the target budget's schedules, so the caller receives the
        // copies, not the clone response.
        if (!result.Succeeded)
        {
            return result.ToErrorResult<List<FillScheduleContract>>();
        }

        return await GetFillSchedulesAsync(targetBudgetId, correlationVector, cancellationToken);
    }

    public async Task<BudgetServiceResult<InsightsContract>> GetInsightsByDateRangeAsync(DateTime startDate, DateTime endDate,
        CorrelationVector correlationVector, CancellationToken cancellationToken)
    {
        // The dates are formatted inside the interpolated path with the yyyy-MM-dd specifier. This
        // is the same day-only form the other methods pass through WithParameter.
        var request = HttpRequestBuilder.BuildGetRequest()
            .WithUri($"/api/insights/findBudgetInsightsByDateRange?startDate={startDate:yyyy-MM-dd}&endDate={endDate:yyyy-MM-dd}")
            .WithCorrelationVector(correlationVector)
            .Build();

        return await (await SendAsync(request, cancellationToken)).ToResultAsync<InsightsContract>();
    }

    /// <summary>
    /// Checks retryPolicy and clientLogger for null and stores the remaining collaborators
    /// unchecked. It then calls ConfigureClient with the base URL and default timeout from config
    /// and with ConfigurePipeline as the pipeline callback. A null config fails when its BaseUrl is
    /// read.
    /// </summary>
    public BudgetClient(
        BudgetClientConfig config,
        IRetryPolicy retryPolicy,
        IApiClientLogger clientLogger,
        IAuthService authService,
        IUserAgentAttributesProvider attributesProvider,
        HttpMessageHandler requestHandler)
    {
        this.retryPolicy = retryPolicy ?? throw new ArgumentNullException(nameof(retryPolicy));
        this.clientLogger = clientLogger ?? throw new ArgumentNullException(nameof(clientLogger));
        this.authService = authService;
        userAttributesProvider = attributesProvider;
        this.requestHandler = requestHandler;
        ConfigureClient(new ApiClientConfig { BaseUri = config.BaseUrl, DefaultRequestTimeout = config.DefaultTimeout }, ConfigurePipeline);
    }

    /// <summary>
    ///     Gets a list of all the transactions in the specified date range
    ///     GET/api/transactions/search/findByDateRange
    /// </summary>
    /// <param name="startDate">Start date of the search.</param>
    /// <param name="endDate">End date of the search.</param>
    /// <param name="cancellationToken">A cancellation token that is used to cancel a running task.</param>
    /// <returns>A list of the transactions found in the specified date range</returns>
    public async Task<BudgetServiceResult<List<TransactionContract>>> GetTransactionsByDateRangeAsync(DateTime startDate, DateTime endDate, bool deleted,
        CorrelationVector cv, CancellationToken cancellationToken)
    {
        // deleted is sent as lowercase true or false rather than through bool.ToString, which
        // would give True or False.
        var request = HttpRequestBuilder.BuildGetRequest().WithUri("/api/transactions/search/findByDateRange")
            .WithParameter("startDate", startDate.ToString("yyyy-MM-dd"))
            .WithParameter("endDate", endDate.ToString("yyyy-MM-dd"))
            .WithParameter("deleted", deleted ? "true" : "false")
            .WithCorrelationVector(cv)
            .Build();

        return await (await SendAsync(request, cancellationToken)).ToResultAsync<List<TransactionContract>>();
    }

    /// <summary>
    ///     Gets a specified transaction.
    ///     GET/api/transactions/{id}
    /// </summary>
    /// <param name="id">The id of the transaction to get.</param>
    /// <param name="cancellationToken">A cancellation token that is used to cancel a running task.</param>
    /// <returns>The transaction requested</returns>
    public async Task<BudgetServiceResult<TransactionContract>> GetTransactionAsync(string id, CorrelationVector cv,
        CancellationToken cancellationToken)
    {
        // The id goes into the path as given; a null id produces /api/transactions/, since
        // interpolating null yields an empty string.
        var request = HttpRequestBuilder.BuildGetRequest().WithUri($"/api/transactions/{id}").WithCorrelationVector(cv).Build();

        return await (await SendAsync(request, cancellationToken)).ToResultAsync<TransactionContract>();
    }

    public async Task<BudgetServiceResult<TransactionContract>> CreateTransactionAsync(TransactionContract transaction, CorrelationVector cv, CancellationToken cancellationToken)
    {
        // Serialized here with Newtonsoft and DateTimeZoneHandling.Utc, then sent as a ready
        // string. Local DateTime values are converted to UTC, so 10:00 local at UTC+2 is written
        // as 08:00Z.
        var serialized = JsonConvert.SerializeObject(transaction, new JsonSerializerSettings { DateTimeZoneHandling = DateTimeZoneHandling.Utc });

        var request = HttpRequestBuilder.BuildPostRequest().WithUri("/api/transactions").WithJsonStringContent(serialized).WithCorrelationVector(cv).Build();
        return await (await SendAsync(request, cancellationToken)).ToResultAsync<TransactionContract>();
    }

    public async Task<BudgetServiceResult<TransactionContract>> UpdateTransactionAsync(TransactionContract transaction, CorrelationVector cv, CancellationToken cancellationToken)
    {
        var serialized = JsonConvert.SerializeObject(transaction, new JsonSerializerSettings { DateTimeZoneHandling = DateTimeZoneHandling.Utc });

        // The path id comes from transaction.Id, so the same object supplies both the target and
        // the body.
        var request = HttpRequestBuilder.BuildPutRequest().WithUri($"/api/transactions/{transaction.Id}").WithJsonStringContent(serialized).WithCorrelationVector(cv).Build();
        return await (await SendAsync(request, cancellationToken)).ToResultAsync<TransactionContract>();
    }

    /// <summary>
    ///     DELETE/api/transactions?ids[]={ids[]}
    /// </summary>
    /// <param name="ids">Transaction ids to be deleted.</param>
    /// <param name="cancellationToken">A cancellation token that is used to cancel a running task.</param>
    public async Task<BudgetServiceResult> DeleteTransactionsAsync(IEnumerable<string> ids, CorrelationVector cv, CancellationToken cancellationToken)
    {
        // Builds the request by hand. The MS-CV header carries the correlation vector value, and
        // the ids travel as a UTF-8 JSON array in the DELETE body, for example ["a1","b2"]. A null
        // cv throws when cv.Value is read.
        var request = new HttpRequestMessage(HttpMethod.Delete, "/api/transactions");
        request.Headers.Add("MS-CV", cv.Value);
        request.Content = new StringContent(JsonConvert.SerializeObject(ids), Encoding.UTF8, "application/json");
        return (await SendAsync(request, cancellationToken)).ToResult();
    }

    public async Task<BudgetServiceResult<List<TransactionContract>>> RestoreTransactionsAsync(IEnumerable<string> ids, CorrelationVector cv, CancellationToken cancellationToken)
    {
        // The ids go as a JSON array body, and the response is read as a transaction list.
        var request = HttpRequestBuilder.BuildPutRequest().WithUri("/api/transactions/restore").WithJsonContent(ids).WithCorrelationVector(cv).Build();
        return await (await SendAsync(request, cancellationToken)).ToResultAsync<List<TransactionContract>>();
    }

    /// <summary>
    /// Private body shape for CreateOrUpdateBufferAsync; the JsonProperty attribute fixes the
    /// Newtonsoft wire name as bufferAmount.
    /// </summary>
    private class RequestObject
    {
        [JsonProperty("bufferAmount")]
        public decimal BufferAmount { get; set; }
    }
}
