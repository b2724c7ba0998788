/*
 * Adapts transaction storage calls to an API client. Each public method converts its input to the
 * client's contract shape, calls the client with a freshly created CorrelationVector, and turns
 * the response into a RepositoryResult. On success the status code travels with the converted
 * data; on failure only the status code and error are kept. Four private static mappers translate
 * transactions and their allocations in both directions, with allocation ids held as strings on
 * the domain side and as numbers on the contract side.
 */
using EveryDollar.Common;
using EveryDollar.Domains.Transactions.ApiClient;
using EveryDollar.Domains.Transactions.ApiClient.Contracts;
using EveryDollar.Domains.Transactions.Models;
using Microsoft.CorrelationVector;
using Lorrivik.SelsaRa.Budget.Client.Contracts;
using TransactionContract = EveryDollar.Domains.Transactions.ApiClient.Contracts.TransactionContract;

namespace EveryDollar.Domains.Transactions.Services;

using Shared = global::EveryDollar.Shared;

public class TransactionRepository : ITransactionRepository
{
    /// <summary>
    /// Set only by the constructor. Every method goes through it, and the class keeps no other
    /// state.
    /// </summary>
    private ITransactionApiClient client;

    public TransactionRepository(ITransactionApiClient client) => this.client = client;

    public async Task<RepositoryResult<Transaction>> CreateTransactionAsync(
      Transaction transaction,
      CancellationToken cancellationToken)
    {
      // A new CorrelationVector is made for each call, so no vector is shared between requests.
      var x = await this.client.CreateTransactionAsync(TransactionRepository.ToContract(transaction), new CorrelationVector(), cancellationToken);
      // Data is converted only on success, so a failed response never reaches ToTransaction.
      return x.IsSuccessful ? new RepositoryResult<Transaction>(x.StatusCode, TransactionRepository.ToTransaction(x.Data)) : RepositoryResult<Transaction>.Failure(x.StatusCode, x.Error);
    }

    public async Task<RepositoryResult<Transaction>> UpdateTransactionAsync(
      Transaction transaction,
      CancellationToken cancellationToken)
    {
      var x = await this.client.UpdateTransactionAsync(TransactionRepository.ToContract(transaction), new CorrelationVector(), cancellationToken);
      return x.IsSuccessful ? new RepositoryResult<Transaction>(x.StatusCode, TransactionRepository.ToTransaction(x.Data)) : RepositoryResult<Transaction>.Failure(x.StatusCode, x.Error);
    }

    public async Task<RepositoryResult<Transaction>> GetTransactionAsync(
      string id,
      CancellationToken cancellationToken)
    {
      var x = await this.client.GetTransactionAsync(id, new CorrelationVector(), cancellationToken);
      return x.IsSuccessful ? new RepositoryResult<Transaction>(x.StatusCode, TransactionRepository.ToTransaction(x.Data)) : RepositoryResult<Transaction>.Failure(x.StatusCode, x.Error);
    }

    public async Task<RepositoryResult<IEnumerable<Transaction>>> GetTransactionsAsync(
      DateTime startTime,
      DateTime endTime,
      CancellationToken cancellationToken)
    {
      // The false flag is the only difference from GetDeletedTransactionsAsync, which passes true
      // to the same client method.
      var x = await this.client.GetTransactionsByDateRangeAsync(startTime, endTime, false, new CorrelationVector(), cancellationToken);
      // Select is deferred, so each contract is converted when the caller enumerates the result,
      // not here.
      return x.IsSuccessful ? new RepositoryResult<IEnumerable<Transaction>>(x.StatusCode, x.Data.Select<TransactionContract, Transaction>(TransactionRepository.ToTransaction)) : RepositoryResult<IEnumerable<Transaction>>.Failure(x.StatusCode, x.Error);
    }

    public async Task<RepositoryResult<IEnumerable<Transaction>>> GetDeletedTransactionsAsync(
      DateTime startTime,
      DateTime endTime,
      CancellationToken cancellationToken)
    {
      var x = await this.client.GetTransactionsByDateRangeAsync(startTime, endTime, true, new CorrelationVector(), cancellationToken);
      return x.IsSuccessful ? new RepositoryResult<IEnumerable<Transaction>>(x.StatusCode, x.Data.Select<TransactionContract, Transaction>(TransactionRepository.ToTransaction)) : RepositoryResult<IEnumerable<Transaction>>.Failure(x.StatusCode, x.Error);
    }

    public async Task<RepositoryResult> DeleteTransactionsAsync(
      IEnumerable<string> transactionIds,
      CancellationToken cancellationToken)
    {
      var x = await this.client.DeleteTransactionsAsync(transactionIds, new CorrelationVector(), cancellationToken);
      // Deletion returns no data, so the success flag, status code and error are copied across as
      // they are.
      return new RepositoryResult(x.IsSuccessful, x.StatusCode, x.Error);
    }

    public async Task<RepositoryResult<IEnumerable<Transaction>>> RestoreTransactionsAsync(
      HashSet<string> transactionIds,
      CancellationToken cancellationToken)
    {
      var x = await this.client.RestoreTransactionsAsync(transactionIds, new CorrelationVector(), cancellationToken);
      // As with the date range queries, the returned contracts are converted lazily on
      // enumeration.
      return x.IsSuccessful ? new RepositoryResult<IEnumerable<Transaction>>(x.StatusCode, x.Data.Select<TransactionContract, Transaction>(TransactionRepository.ToTransaction)) : RepositoryResult<IEnumerable<Transaction>>.Failure(x.StatusCode, x.Error);
    }

    /// <summary>
    /// Copies field for field. Allocations are converted eagerly with ToList, so the contract holds
    /// a finished list.
    /// </summary>
    private static TransactionContract ToContract(Transaction transaction) =>
      new TransactionContract()
      {
        Id = transaction.Id,
        Amount = transaction.Amount,
        Date = transaction.Date,
        Merchant = transaction.Merchant,
        Description = transaction.Description,
        CheckNumber = transaction.CheckNumber,
        Note = transaction.Note,
        ExternalBankId = transaction.ExternalBankId,
        BankAccountId = transaction.BankAccountId,
        Allocations = TransactionRepository.ToAllocationsContract(transaction.Allocations).ToList<AllocationContract>()
      };

    private static IEnumerable<AllocationContract> ToAllocationsContract(
      IEnumerable<Shared.Allocations.Models.AllocationModel> allocations)
    {
      return allocations.Select<Shared.Allocations.Models.AllocationModel, AllocationContract>((Func<Shared.Allocations.Models.AllocationModel, AllocationContract>) (a => new AllocationContract()
      {
        Id = !string.IsNullOrEmpty(a.Id) ? new long?(long.Parse(a.Id)) : new long?(),
        BudgetId = a.BudgetId,
        BudgetItemId = long.Parse(a.BudgetItemId),
        TransactionId = a.TransactionId,
        Date = a.Date,
        Amount = a.Amount,
        Merchant = a.Merchant,
        Label = a.Label
      }));
    }

    /// <summary>
    /// Mirrors ToContract. A null Description becomes an empty string, the only field given a
    /// default here.
    /// </summary>
    private static Transaction ToTransaction(TransactionContract transaction) =>
      new Transaction()
      {
        Id = transaction.Id,
        Amount = transaction.Amount,
        Date = transaction.Date,
        Merchant = transaction.Merchant,
        Description = transaction.Description ?? string.Empty,
        CheckNumber = transaction.CheckNumber,
        Note = transaction.Note,
        ExternalBankId = transaction.ExternalBankId,
        BankAccountId = transaction.BankAccountId,
        Allocations = TransactionRepository.ToAllocations(transaction.Allocations).ToList<Shared.Allocations.Models.AllocationModel>()
      };

    private static IEnumerable<Shared.Allocations.Models.AllocationModel> ToAllocations(
      IEnumerable<AllocationContract> allocations)
    {
      return allocations.Select<AllocationContract, Shared.Allocations.Models.AllocationModel>((Func<AllocationContract, Shared.Allocations.Models.AllocationModel>) (a => new Shared.Allocations.Models.AllocationModel()
      {
        Id = a.Id?.ToString() ?? string.Empty,
        BudgetId = a.BudgetId,
        BudgetItemId = a.BudgetItemId.ToString(),
        TransactionId = a.TransactionId,
        Date = a.Date,
        Amount = a.Amount,
        Merchant = a.Merchant,
        Label = a.Label
      }));
    }
}
