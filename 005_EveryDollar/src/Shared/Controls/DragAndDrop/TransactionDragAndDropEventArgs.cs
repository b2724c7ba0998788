/*
 * Event arguments that hold the one transaction coin involved in a drag start or a drop.
 */
using EveryDollar.Domains.Transactions.ViewModels;

namespace EveryDollar.Shared.Controls.DragAndDrop;

public class TransactionDragAndDropEventArgs : EventArgs
{
    public readonly ITransactionCoinViewModel Transaction;

    public TransactionDragAndDropEventArgs(ITransactionCoinViewModel transaction) => Transaction = transaction;
}
