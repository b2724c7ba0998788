/*
 * Registers the transactions domain with the dependency injection container. AddTransactions adds
 * the API client and then chains the three group methods. Each of those adds its types to the same
 * collection and returns it, so the calls can be chained. Almost every type is a singleton, so one
 * instance is shared by every consumer for the container's lifetime.
 */
using EveryDollar.Domains.Transactions.ApiClient;
using EveryDollar.Domains.Transactions.Models;
using EveryDollar.Domains.Transactions.Services;
using EveryDollar.Domains.Transactions.ViewModels;
using EveryDollar.Domains.Transactions.ViewModels.Factories;
using EveryDollar.Domains.Transactions.Views;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.Transactions;

public static class TransactionsServiceCollectionExtensions
{
    public static IServiceCollection AddTransactions(this IServiceCollection services)
    {
        services.AddSingleton<ITransactionApiClient, TransactionsApiClient>()
            .AddTransactionsServices()
            .AddTransactionsModels()
            .AddTransactionsViewModels();
        
        return services;
    }

    public static IServiceCollection AddTransactionsServices(this IServiceCollection services)
    {
        services.AddSingleton<ITransactionRepository, TransactionRepository>();
        services.AddSingleton<ITransactionCellViewModelFactory, TransactionCellViewModelFactory>();

        return services;
    }

    public static IServiceCollection AddTransactionsModels(this IServiceCollection services)
    {
        services.AddSingleton<ITransactionsModel, TransactionsModel>();
        services.AddSingleton<IUndoAllocationModel, UndoAllocationModel>();

        return services;
    }

    /// <summary>
    /// Types registered without an interface, such as TransactionsViewModel, can be resolved only
    /// by their concrete class.
    /// </summary>
    public static IServiceCollection AddTransactionsViewModels(this IServiceCollection services)
    {
        services.AddSingleton<TransactionsViewModel>();
        services.AddSingleton<TransactionsListHeaderViewModel>();
        services.AddSingleton<ITransactionCoinViewModelFactory, TransactionCoinViewModelFactory>();
        services.AddSingleton<ICoinDrawerViewModel, CoinDrawerViewModel>();
        services.AddSingleton<TransactionSuggestionViewModel>();
        services.AddSingleton<UndoAllocationViewModel>();
        
        services.AddSingleton<ITransactionListAdapter, TransactionListAdapter>();
        
        // Transient registrations give a fresh view model on every resolve, so state held by one
        // instance does not carry into the next.
        services.AddTransient<DeletedTransactionsViewModel>();
        services.AddTransient<CreateTransactionViewModel>();

        return services;
    }
}
