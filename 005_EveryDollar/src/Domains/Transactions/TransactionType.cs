/*
 * Distinguishes expense transactions from income transactions.
 */
namespace EveryDollar.Domains.Transactions;

public enum TransactionType
{
	Expense,
	Income
}
