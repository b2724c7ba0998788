/*
 * Registers the bank-connection API client, account and institution services, repositories, sync
 * and view models with the dependency-injection container. AddBankConnect returns the same
 * collection, so further registrations can chain onto it.
 */
using EveryDollar;
using EveryDollar.Common.Accounts;
using EveryDollar.Domains.BankConnect.ApiClient;
using EveryDollar.Domains.BankConnect.Models;
using EveryDollar.Domains.BankConnect.Services;
using EveryDollar.Domains.BankConnect.Sync;
using EveryDollar.Domains.BankConnect.TempServices;
using EveryDollar.Domains.BankConnect.ViewModels;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.BankConnect;

public static class BankConnectServiceCollectionExtensions
{
    public static IServiceCollection AddBankConnect(this IServiceCollection services)
    {
        // ApiClaint
        services.AddSingleton<IBankConnectApiClient, BankConnectApiClient>();

        // TempService
        services.AddSingleton<IGetAccounts, GetAccountsService>();
        services.AddSingleton<IBankConnectService, BankConnectService>();
        services.AddSingleton<IRegisterInstitutions, RegisterInstitutionService>();
        services.AddSingleton<IToggleAccountSync, ToggleAccountSyncService>();
        services.AddSingleton<IRemoveAccount, RemoveAccountService>();


        // Service
        services.AddSingleton<IMapAccounts, MapAccountsService>();
        services.AddSingleton<IMapInstitutions, MapInstitutionsService>();

        // Model
        services.AddSingleton<IAccountsModel, AccountsModelGlue>();
        services.AddSingleton<IAccountsRepository, AccountsRepository>();
        // InstitutionsRepository is registered by its concrete type, so consumers must ask for
        // that class rather than an interface.
        services.AddSingleton<InstitutionsRepository>();

        services.AddSingleton<IInstitutionSync, InstitutionSync>();

        // ViewModel
        services.AddSingleton<AccountsViewModel>();
        // InstitutionsViewModel and EmptyAccountsViewModel get a new instance on each resolution,
        // while AccountsViewModel and every service above are shared singletons.
        services.AddTransient<InstitutionsViewModel>();
        services.AddTransient<EmptyAccountsViewModel>();
        return services;
    }
}
