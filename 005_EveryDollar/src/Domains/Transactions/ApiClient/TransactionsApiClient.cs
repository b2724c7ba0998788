/*
 * Sends transaction requests to the backend over HTTP through the shared BFF client base. Each
 * method builds one request, passes it to SendAsync with the caller's cancellation token, and
 * turns the response into a BffClientResult. Reads are GETs keyed by a date range or an id,
 * creation is a POST, and updates and restores are PUTs. Deletion is a DELETE whose body is a JSON
 * list of ids. Every request carries the caller's correlation vector. The class keeps no state of
 * its own; configuration, retries, logging and authentication come in through the constructor and
 * go to the base class.
 */
using System.Net.Http;
using System.Text;
using EveryDollar.Common;
using EveryDollar.Domains.Transactions.ApiClient.Contracts;
using EveryDollar.Shared.BffClient;
using Microsoft.CorrelationVector;
using Newtonsoft.Json;
using Lorrivik.Common.ApiClient.Core;

namespace EveryDollar.Domains.Transactions.ApiClient;

public class TransactionsApiClient : BffClientBase, ITransactionApiClient
{
  public TransactionsApiClient(
    BffClientConfig config,
    IRetryPolicy retryPolicy,
    IApiClientLogger clientLogger,
    IAuthService authService,
    IUserAgentAttributesProvider attributesProvider,
    HttpMessageHandler requestHandler)
    : base(config, retryPolicy, clientLogger, authService, attributesProvider, requestHandler)
  {
  }

  public async Task<BffClientResult<List<TransactionContract>>> GetTransactionsByDateRangeAsync(DateTime startDate, DateTime endDate, bool deleted, CorrelationVector cv, CancellationToken cancellationToken)
  {
    // Both dates are sent as yyyy-MM-dd, so any time of day is dropped. The deleted flag goes as
    // the lowercase text true or false.
    var request = HttpRequestBuilder.BuildGetRequest()
      .WithUri("/api/transactions/search/findByDateRange")
      .WithParameter("startDate", startDate.ToString("yyyy-MM-dd"))
      .WithParameter("endDate", endDate.ToString("yyyy-MM-dd"))
      .WithParameter("deleted", deleted ? "true" : "false")
      .WithCorrelationVector(cv)
      .Build();

    var response = await SendAsync(request, cancellationToken);
    return await response.ToResultAsync<List<TransactionContract>>(cancellationToken);
  }

  public async Task<BffClientResult<TransactionContract>> GetTransactionAsync(string id, CorrelationVector cv, CancellationToken cancellationToken)
  {
    // The id is placed into the path exactly as given, so the caller's value becomes one path
    // segment.
    var request = HttpRequestBuilder.BuildGetRequest()
      .WithUri($"/api/transactions/{id}")
      .WithCorrelationVector(cv)
      .Build();

    var response = await SendAsync(request, cancellationToken);
    return await response.ToResultAsync<TransactionContract>(cancellationToken);
  }

  public async Task<BffClientResult<TransactionContract>> CreateTransactionAsync(TransactionContract transaction, CorrelationVector cv, CancellationToken cancellationToken)
  {
    // Newtonsoft's Utc handling converts DateTime values to UTC while serializing, so local dates
    // in the contract reach the server as UTC.
    var jsonContent = JsonConvert.SerializeObject(transaction, new JsonSerializerSettings()
    {
      DateTimeZoneHandling = DateTimeZoneHandling.Utc
    });

    var request = HttpRequestBuilder.BuildPostRequest()
      .WithUri("/api/transactions")
      .WithJsonStringContent(jsonContent)
      .WithCorrelationVector(cv)
      .Build();

    var response = await SendAsync(request, cancellationToken);
    return await response.ToResultAsync<TransactionContract>(cancellationToken);
  }

  public async Task<BffClientResult<TransactionContract>> UpdateTransactionAsync(TransactionContract transaction, CorrelationVector cv, CancellationToken cancellationToken)
  {
    var jsonContent = JsonConvert.SerializeObject(transaction, new JsonSerializerSettings()
    {
      DateTimeZoneHandling = DateTimeZoneHandling.Utc
    });

    var request = HttpRequestBuilder.BuildPutRequest()
      .WithUri($"/api/transactions/{transaction.Id}")
      .WithJsonStringContent(jsonContent)
      .WithCorrelationVector(cv)
      .Build();

    var response = await SendAsync(request, cancellationToken);
    return await response.ToResultAsync<TransactionContract>(cancellationToken);
  }

  public async Task<BffClientResult> DeleteTransactionsAsync(IEnumerable<string> ids, CorrelationVector cv, CancellationToken cancellationToken)
  {
    // Unlike the other methods, this request is built by hand. The correlation vector value goes
    // into an MS-CV header, and the id list is serialized into a UTF-8 JSON array body.
    var request = new HttpRequestMessage(HttpMethod.Delete, "/api/transactions");
    request.Headers.Add("MS-CV", cv.Value);
    request.Content = new StringContent(JsonConvert.SerializeObject(ids), Encoding.UTF8, "application/json");

    var response = await SendAsync(request, cancellationToken);
    // Only success or failure is read back; no response body is parsed.
    return response.ToResult();
  }

  public async Task<BffClientResult<List<TransactionContract>>> RestoreTransactionsAsync(IEnumerable<string> ids, CorrelationVector cv, CancellationToken cancellationToken)
  {
    var request = HttpRequestBuilder.BuildPutRequest()
      .WithUri("/api/transactions/restore")
      .WithJsonContent(ids)
      .WithCorrelationVector(cv)
      .Build();

    var response = await SendAsync(request, cancellationToken);
    return await response.ToResultAsync<List<TransactionContract>>(cancellationToken);
  }
}
