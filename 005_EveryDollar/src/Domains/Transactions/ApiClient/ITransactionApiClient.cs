/*
 * Calls transaction endpoints through a backend client, and each call returns a BffClientResult.
 * Every call takes a CorrelationVector, the Microsoft library type that ties requests from one
 * operation together across services, so callers must supply one each time. The date-range query
 * takes a deleted flag, deleting returns no payload, and restoring returns a list of transaction
 * contracts.
 */
using EveryDollar.Shared.BffClient;
using EveryDollar.Domains.Transactions.ApiClient.Contracts;
using Microsoft.CorrelationVector;

namespace EveryDollar.Domains.Transactions.ApiClient;

public interface ITransactionApiClient
{
	Task<BffClientResult<List<TransactionContract>>> GetTransactionsByDateRangeAsync(DateTime startDate, DateTime endDate, bool deleted, CorrelationVector cv, CancellationToken cancellationToken);
	Task<BffClientResult<TransactionContract>> GetTransactionAsync(string id, CorrelationVector cv, CancellationToken cancellationToken);
	Task<BffClientResult<TransactionContract>> CreateTransactionAsync(TransactionContract transaction, CorrelationVector cv, CancellationToken cancellationToken);
	Task<BffClientResult<TransactionContract>> UpdateTransactionAsync(TransactionContract transaction, CorrelationVector cv, CancellationToken cancellationToken);
	Task<BffClientResult> DeleteTransactionsAsync(IEnumerable<string> ids, CorrelationVector cv, CancellationToken cancellationToken);
	Task<BffClientResult<List<TransactionContract>>> RestoreTransactionsAsync(IEnumerable<string> ids, CorrelationVector cv, CancellationToken cancellationToken);
}
