/*
 * Builds list-cell view models, with one overload for active transaction models and one for
 * deleted ones, both returning the same cell interface.
 */
using EveryDollar.Domains.Transactions.Models;

namespace EveryDollar.Domains.Transactions.ViewModels.Factories;

public interface ITransactionCellViewModelFactory
{
    ITransactionCellViewModel Create(ITransactionModel transaction);

    ITransactionCellViewModel CreateDeleted(IDeletedTransactionModel transaction);
}
