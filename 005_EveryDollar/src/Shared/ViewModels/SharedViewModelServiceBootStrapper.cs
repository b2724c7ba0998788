/*
 * Registers ShellViewModel as a singleton, so one instance and its model subscriptions serve the
 * whole container.
 */
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Shared.ViewModels;

public static class SharedViewModelServiceBootStrapper
{
    public static IServiceCollection AddSharedViewModels(this IServiceCollection services)
    {
        services.AddSingleton<ShellViewModel>();
        return services;
    }
}
