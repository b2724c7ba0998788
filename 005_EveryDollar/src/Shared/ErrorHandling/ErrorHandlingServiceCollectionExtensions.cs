/*
 * Registers ErrorHandler as the single app-wide IErrorHandler and NetworkErrorViewModel as
 * transient, a new instance per resolve, returning the collection for chaining.
 */
using EveryDollar.Common;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Shared.ErrorHandling;

public static class ErrorHandlingServiceCollectionExtensions
{
    public static IServiceCollection AddErrorHandling(this IServiceCollection services)
    {
        services.AddSingleton<IErrorHandler, ErrorHandler>();
        services.AddTransient<NetworkErrorViewModel>();

        return services;
    }
}
