/*
 * Domain dashboard component holding only its parsed type, fixed at initialization.
 */
namespace EveryDollar.Domains.Dashboard.Models.Components;

public class DashboardComponent : IDashboardComponent
{
    public DashboardComponentType Type { get; init; }
}
