using EveryDollar.Domains.Dashboard.Exceptions;
using EveryDollar.Domains.Dashboard.Models.Components;
using EveryDollar.Domains.Dashboard.ViewModels.Components;
using EveryDollar.Shared.PersonalizedContent.ViewModels;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.Dashboard.ViewModels.Factories;

/// <summary>
/// Resolves the view model registered for a component's kind; each call gets a new instance.
/// </summary>
public class DashboardComponentViewModelFactory : IDashboardComponentViewModelFactory
{
    private readonly IServiceProvider services;

    public DashboardComponentViewModelFactory(IServiceProvider services)
    {
        this.services = services;
    }

    /// <summary>
    /// A kind without a case here throws DashboardComponentTypeNotFoundException out of
    /// LoadComponents. Adding a component kind needs both a case here and a registration of its
    /// view model, or GetRequiredService throws.
    /// </summary>
    public IDashboardComponentViewModel Create(IDashboardComponent component) => component.Type switch
    {
        DashboardComponentType.DebtScoreboard => services.GetRequiredService<IDebtScoreboardComponentViewModel>(),
        DashboardComponentType.Debts => services.GetRequiredService<IDebtComponentViewModel>(),
        DashboardComponentType.Feedback => services.GetRequiredService<IFeedbackComponentViewModel>(),
        DashboardComponentType.Lessons => services.GetRequiredService<ILessonsComponentViewModel>(),
        DashboardComponentType.PersonalizedContent => services.GetRequiredService<IPersonalizedContentComponentViewModel>(),
        DashboardComponentType.SmartMoneyLockedState => services.GetRequiredService<ISmartMoneyLockedStateComponentViewModel>(),
        DashboardComponentType.ToDo => services.GetRequiredService<IToDoViewModel>(),
        DashboardComponentType.WheelOfHappiness => services.GetRequiredService<IWheelOfHappinessComponentViewModel>(),
        _ => throw new DashboardComponentTypeNotFoundException($"No view model for component type '{component.Type}'.")
    };
}
