/*
 * Tags a dashboard component with its component type.
 */
namespace EveryDollar.Domains.Dashboard.Models.Components;

public interface IDashboardComponent
{
    DashboardComponentType Type { get; }
}
