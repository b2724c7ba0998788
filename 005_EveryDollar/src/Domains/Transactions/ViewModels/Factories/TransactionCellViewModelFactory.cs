/*
 * Builds transaction cell view models. Active cells all receive the same accounts model,
 * suggestion service and feature flags captured by the primary constructor, while deleted cells
 * get only the transaction and the accounts model.
 */
using EveryDollar.Common;
using EveryDollar.Common.Accounts;
using EveryDollar.Domains.Transactions.Models;
using EveryDollar.Domains.Transactions.Services;

namespace EveryDollar.Domains.Transactions.ViewModels.Factories;

internal class TransactionCellViewModelFactory(IAccountsModel accountsModel, ITransactionSuggestionService transactionSuggestionService, IAppFeatures appFeatures)
    : ITransactionCellViewModelFactory
{
        public ITransactionCellViewModel Create(ITransactionModel transaction) =>
            new TransactionCellViewModel(transaction, accountsModel, transactionSuggestionService, appFeatures);

        public ITransactionCellViewModel CreateDeleted(IDeletedTransactionModel transaction) =>
            new DeletedTransactionCellViewModel(transaction, accountsModel);
}
