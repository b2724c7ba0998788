/*
 * Dashboard page that builds its component view models when it first appears and then refreshes
 * their data concurrently on each appearance. The injected view model is stored and set as the
 * binding context, so the XAML binds to the same object whose ComponentViewModels the refresh
 * methods search. Each Update method finds the first component of one interface type, skips it if
 * the dashboard has none, and runs that component's own load call through EveryDollarErrorHandler.
 * Exceptions that reach InitializeAsync are logged, not rethrown.
 */
using EveryDollar.Domains.Dashboard.ViewModels;
using EveryDollar.Domains.Dashboard.ViewModels.Components;
using EveryDollar.Shared.ErrorHandling;
using EveryDollar.Shared.PersonalizedContent.ViewModels;
using Microsoft.Maui.Controls.Xaml;
using Lorrivik.Logging.Loggers.Mobile;

namespace EveryDollar.Domains.Dashboard.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class DashboardPage : ContentPage
{
    private readonly IDashboardViewModel dashboardViewModel;

    public DashboardPage(IDashboardViewModel dashboardViewModel)
    {
        InitializeComponent();
        
        this.dashboardViewModel = dashboardViewModel;
        BindingContext = this.dashboardViewModel;
    }
    protected override void OnAppearing()
    {
        base.OnAppearing(); 
        // The returned task is not awaited, so OnAppearing returns at once and loading goes on
        // after the page starts showing; InitializeAsync catches and logs its own exceptions.
        InitializeAsync();
    }

    /// <summary>
    /// Runs on every appearance, and all six refreshes are started before any of them finishes, so
    /// the component view models load at the same time as one another.
    /// </summary>
    private async Task InitializeAsync()
    {
        try
        {


            // Load dashboard data first
            if (dashboardViewModel.ComponentViewModels.Count == 0)
            {
                // Components are built only while the list is empty, so later appearances reuse
                // the same component instances and only refresh their data.
                dashboardViewModel.LoadComponents();
            }

            // Then update individual components in parallel
            await Task.WhenAll(
                UpdatePersonalizedContentAsync(),
                UpdateDebtScoreboardAsync(),
                UpdateLessonsComponentAsync(),
                UpdateDebtComponentAsync(),
                UpdateToDoComponentAsync(),
                UpdateWheelOfHappinessComponentAsync()
            );
            


           
        }
        catch (Exception exception)
        {
            // Catches failures from LoadComponents and from any refresh task that throws past the
            // error handler; awaiting Task.WhenAll rethrows only the first inner exception, so
            // others in the same batch are not logged here.
            exception.LogException();
        }
    }

    private async Task UpdatePersonalizedContentAsync()
    {
        // OfType filters by interface and FirstOrDefault returns null when no component implements
        // it, so a dashboard missing this component is skipped rather than failing; if several
        // match, only the first is refreshed.
        IPersonalizedContentComponentViewModel? personalizedContentComponentViewModel =
            dashboardViewModel.ComponentViewModels.OfType<IPersonalizedContentComponentViewModel>().FirstOrDefault();
        if (personalizedContentComponentViewModel != null)
        {
            await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
            {
                await personalizedContentComponentViewModel.LoadAsync();
            });
        }
    }

    private async Task UpdateDebtScoreboardAsync()
    {
        IDebtScoreboardComponentViewModel? debtScoreboardComponentViewModel =
            dashboardViewModel.ComponentViewModels.OfType<IDebtScoreboardComponentViewModel>().FirstOrDefault();
        if (debtScoreboardComponentViewModel != null)
        {
            await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
            {
                await debtScoreboardComponentViewModel.RefreshModelDataAndPropertiesAsync();
            });
        }
    }

    private async Task UpdateLessonsComponentAsync()
    {
        ILessonsComponentViewModel? lessonsComponentViewModel =
            dashboardViewModel.ComponentViewModels.OfType<ILessonsComponentViewModel>().FirstOrDefault();
        if (lessonsComponentViewModel != null)
        {
            await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
            {
                await lessonsComponentViewModel.LoadDataAsync();
            });
        }
    }

    private async Task UpdateDebtComponentAsync()
    {
        IDebtComponentViewModel? debtComponentViewModel =
            dashboardViewModel.ComponentViewModels.OfType<IDebtComponentViewModel>().FirstOrDefault();
        if (debtComponentViewModel != null)
        {
            await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
            {
                await debtComponentViewModel.LoadDataAsync();
            });
        }
    }

    private async Task UpdateToDoComponentAsync()
    {
        // The to-do component is matched by IToDoViewModel, so any component implementing that
        // interface is the one refreshed here.
        IToDoViewModel? todoComponentViewModel =
            dashboardViewModel.ComponentViewModels.OfType<IToDoViewModel>().FirstOrDefault();
        if (todoComponentViewModel != null)
        {
            await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
            {
                await todoComponentViewModel.LoadDataNoShimmerAsync(); // Only update data, no shimmer
            });
        }
    }

    private async Task UpdateWheelOfHappinessComponentAsync()
    {
        // Same lookup-and-skip rule as the other refresh methods; this component is refreshed
        // through UpdateAsync rather than a load call.
        IWheelOfHappinessComponentViewModel? wheelOfHappinessComponentViewModel =
            dashboardViewModel.ComponentViewModels.OfType<IWheelOfHappinessComponentViewModel>().FirstOrDefault();
        if (wheelOfHappinessComponentViewModel != null)
        {
            await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
            {
                await wheelOfHappinessComponentViewModel
                    .UpdateAsync();
            });
        }
    }
}
