/*
 * Wraps an active transaction model in a coin view model for the drawer.
 */
using EveryDollar.Domains.Transactions.Models;

namespace EveryDollar.Domains.Transactions.ViewModels.Factories;

public interface ITransactionCoinViewModelFactory
{
    ITransactionCoinViewModel Create(ITransactionModel model);
}
