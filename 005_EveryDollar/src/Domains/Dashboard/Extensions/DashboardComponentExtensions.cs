/*
 * Maps a dashboard component contract from the mobile backend client to the domain model by
 * parsing its type name.
 */
using EveryDollar.Domains.Dashboard.Models.Components;
using Lorrivik.SelsaRa.MobileBff.Client.Contracts.Dashboard;

namespace EveryDollar.Domains.Dashboard.Extensions;

public static class DashboardComponentExtensions
{
    public static IDashboardComponent ToModel(this DashboardComponentContract contract)
    {
        // Parsing ignores case; a type string that matches no enum name, or is null, yields
        // Unknown instead of throwing.
        return new DashboardComponent()
        {
            Type = Enum.TryParse<DashboardComponentType>(contract.Type, true, out var type)
                ? type
                : DashboardComponentType.Unknown,
        };
    }
}
