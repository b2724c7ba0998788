/*
 * Chooses the view for each dashboard component by matching the bound item against a series of
 * view model interfaces, and builds a DataTemplate whose factory creates the matching component
 * view. Views come from the static Startup.ServiceProvider, so that provider must be set before
 * any dashboard list is rendered. Some arms resolve a fresh view model from the container and pass
 * it to ActivatorUtilities, while others resolve the whole view as a service.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using EveryDollar.Domains.Dashboard.Exceptions;
using EveryDollar.Domains.Dashboard.ViewModels.Components;
using EveryDollar.Shared.PersonalizedContent.ViewModels;

namespace EveryDollar.Domains.Dashboard.Templates
{
    public class DashboardComponentTemplateSelector : DataTemplateSelector
    {
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // The provider is read on every selection call, and each factory lambda uses it later,
            // whenever the template is instantiated.
            var services = Startup.ServiceProvider;
            // Arms are tried top to bottom, so an item that implements more than one of these
            // interfaces gets the template of the first arm it matches.
            return item switch
            {
                IDebtScoreboardComponentViewModel debtScoreboardComponentViewModel => new DataTemplate(() =>
                {
                    // The view model comes from the container, not from the bound item.
                    var viewModel = services.GetRequiredService<IDebtScoreboardComponentViewModel>();
                    // ActivatorUtilities fills the remaining constructor parameters from the
                    // provider, alongside the supplied view model.
                    return ActivatorUtilities.CreateInstance<DebtScoreboardComponentTemplate>(services, viewModel);
                }),
                IPersonalizedContentComponentViewModel personalizedContentComponentViewModel => new DataTemplate(() =>
                {
                    var viewModel = services.GetRequiredService<IPersonalizedContentComponentViewModel>();
                    return ActivatorUtilities.CreateInstance<PersonalizedContentComponentTemplate>(services, viewModel);
                }),
                IFeedbackComponentViewModel _ => new DataTemplate(() =>
                {
                    return services.GetRequiredService<FeedbackComponentTemplate>();
                }),
                ISmartMoneyLockedStateComponentViewModel _ => new DataTemplate(() =>
                {
                    return services.GetRequiredService<SmartMoneyLockedStateComponentTemplate>();
                }),
                ILessonsComponentViewModel lessonsComponentViewModel => new DataTemplate(() =>
                {
                    var viewModel = services.GetRequiredService<ILessonsComponentViewModel>();
                    return ActivatorUtilities.CreateInstance<LessonsComponentTemplate>(services, viewModel);
                }),
                IToDoViewModel _ => new DataTemplate(() =>
                {
                    return services.GetRequiredService<ToDoComponentTemplate>();
                }),
                IWheelOfHappinessComponentViewModel _ => new DataTemplate(() =>
                {
                    return services.GetRequiredService<WheelOfHappinessComponentTemplate>();
                }),
                IDebtComponentViewModel _ => new DataTemplate(() =>
                {
                    return services.GetRequiredService<DebtComponentTemplate>();
                }),
                _ => throw new DashboardComponentTypeNotFoundException($"ViewModel for component type '{item.GetType().Name}' not found.")
            };
        }
    }
}
