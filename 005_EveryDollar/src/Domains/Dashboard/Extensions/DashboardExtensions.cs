/*
 * Converts a dashboard contract into the domain dashboard, keeping only components whose type was
 * recognized.
 */
using Lorrivik.SelsaRa.MobileBff.Client.Contracts.Dashboard;

namespace EveryDollar.Domains.Dashboard.Extensions;

public static class DashboardExtensions
{
    public static Models.Dashboard ToModel(this DashboardContract contract)
    {
        // If the contract has no component list, Components ends up null rather than empty;
        // components mapped to Unknown are dropped here.
        var components = contract.Components?
            .Select(c => c.ToModel())
            .Where(c => c.Type != DashboardComponentType.Unknown)
            .ToList();

        return new Models.Dashboard()
        {
            Components = components,
        };
    }
}
