/*
 * Describes the locked smart-money component, which starts intake asynchronously.
 */
using System.Threading.Tasks;

namespace EveryDollar.Domains.Dashboard.ViewModels.Components;

public interface ISmartMoneyLockedStateComponentViewModel : IDashboardComponentViewModel
{
    Task StartIntakeAsync();
}
