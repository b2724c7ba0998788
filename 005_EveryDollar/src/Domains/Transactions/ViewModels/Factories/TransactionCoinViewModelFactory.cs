/*
 * Wraps each transaction model in a new coin view model, with no caching or state kept between
 * calls.
 */
using EveryDollar.Domains.Transactions.Models;

namespace EveryDollar.Domains.Transactions.ViewModels.Factories;

public class TransactionCoinViewModelFactory : ITransactionCoinViewModelFactory
{
    public ITransactionCoinViewModel Create(ITransactionModel model)
    {
        return new TransactionCoinViewModel(model);
    }
}
