/*
 * Domain dashboard holding its component list, which may be null.
 */
using EveryDollar.Domains.Dashboard.Models.Components;

namespace EveryDollar.Domains.Dashboard.Models;

public class Dashboard
{
    public List<IDashboardComponent>? Components { get; init; }
}
