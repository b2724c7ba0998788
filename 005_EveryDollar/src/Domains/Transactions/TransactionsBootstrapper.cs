/*
 * Registers the transactions domain's services with the dependency-injection container as an
 * extension on IServiceCollection. Most types are singletons, so every resolve within one
 * container shares a single instance and its state. The last two are transients.
 */
using EveryDollar.Domains.Transactions.Models;
using EveryDollar.Domains.Transactions.Services;
using EveryDollar.Domains.Transactions.ViewModels;
using EveryDollar.Domains.Transactions.ViewModels.Factories;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.Transactions;

public static class TransactionsBootstrapper
{
    public static void AddTransactions(this IServiceCollection services)
    {
        services.AddSingleton<ITransactionRepository, TransactionRepository>();
        services.AddSingleton<ITransactionCellViewModelFactory, TransactionCellViewModelFactory>();
        services.AddSingleton<ITransactionsModel, TransactionsModel>();
        services.AddSingleton<IUndoAllocationModel, UndoAllocationModel>();
        services.AddSingleton<TransactionsViewModel>();
        services.AddSingleton<TransactionsListHeaderViewModel>();
        services.AddSingleton<ITransactionCoinViewModelFactory, TransactionCoinViewModelFactory>();
        services.AddSingleton<ICoinDrawerViewModel, CoinDrawerViewModel>();
        services.AddSingleton<TransactionSuggestionViewModel>();
        services.AddSingleton<UndoAllocationViewModel>();

        // Transient registration gives each resolve its own instance, so these view models start
        // fresh every time they are requested.
        services.AddTransient<DeletedTransactionsViewModel>();
        services.AddTransient<CreateTransactionViewModel>();
    }
}
