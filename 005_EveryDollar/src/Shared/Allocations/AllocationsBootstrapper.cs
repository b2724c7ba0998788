/*
 * Registers the allocation sync service as one shared instance and returns the collection for
 * chaining.
 */
using EveryDollar.Shared.Allocations.Services;

namespace EveryDollar.Shared.Allocations;

public static class AllocationsBootstrapper
{
    public static IServiceCollection AddAllocations(this IServiceCollection services)
    {
        services.AddSingleton<IAllocationSyncService, AllocationSyncService>();

        return services;
    }
}
