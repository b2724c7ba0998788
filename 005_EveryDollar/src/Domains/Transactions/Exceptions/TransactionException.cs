/*
 * Defines the exceptions the transaction domain raises. Most derive from TransactionException,
 * which carries a status code beside the message. Callers can therefore catch the base type and
 * still read StatusCode, while each subclass names the operation that failed.
 * TransactionLookupException stands apart: it derives straight from Exception and has no status
 * code. It is raised when a transaction cannot be found in the local collection rather than when a
 * request fails.
 */
namespace EveryDollar.Domains.Transactions.Exceptions;

public class TransactionException : Exception
{
  public TransactionException(int statusCode, string message) : base(message)
  {
    StatusCode = statusCode;
  }

  public int StatusCode { get; }
}

public class DeletedTransactionsRefreshException : TransactionException
{
  public DeletedTransactionsRefreshException(int statusCode, string message) : base(statusCode, message)
  {
  }
}

public class TransactionCreateException : TransactionException
{
  public TransactionCreateException(int statusCode, string message) : base(statusCode, message)
  {
  }
}

public class TransactionDeleteException : TransactionException
{
  public TransactionDeleteException(int statusCode, string message) : base(statusCode, message)
  {
  }
}

public class TransactionFetchException : TransactionException
{
  public TransactionFetchException(int statusCode, string message) : base(statusCode, message)
  {
  }
}

public class TransactionLookupException : Exception
{
  public TransactionLookupException(string message) : base(message)
  {
  }
}

public class TransactionRestoreException : TransactionException
{
  public TransactionRestoreException(int statusCode, string message) : base(statusCode, message)
  {
  }
}

public class TransactionsRefreshException : TransactionException
{
  public TransactionsRefreshException(int statusCode, string message) : base(statusCode, message)
  {
  }
}

public class TransactionTrackException : TransactionException
{
  public TransactionTrackException(int statusCode, string message) : base(statusCode, message)
  {
  }
}

public class TransactionUpdateException : TransactionException
{
  public TransactionUpdateException(int statusCode, string message) : base(statusCode, message)
  {
  }
}
