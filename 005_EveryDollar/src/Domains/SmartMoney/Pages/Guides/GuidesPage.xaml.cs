/*
 * Routes module selections, from the bound command or from a tapped chart element, into one
 * handler that stores the selection in the view model and then navigates to the module page with
 * the module's slug in the query string. The view model comes from the app's service provider and
 * serves as the page's binding context.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.SmartMoney.Controls.Guides;
using EveryDollar.Domains.SmartMoney.Models;
using EveryDollar.Domains.SmartMoney.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using EveryDollar.Shared.Controls.Progress;
using EveryDollar.Shared.ErrorHandling;

namespace EveryDollar.Domains.SmartMoney.Pages.Guides;

public partial class GuidesPage : ContentPage
{
    private readonly GuidesPageViewModel viewModel;
    public IAsyncRelayCommand<IModuleModel> GoToModuleCommand { get; }

    public GuidesPage()
    {
        GoToModuleCommand = new AsyncRelayCommand<IModuleModel>(OnGoToModuleAsync);
        InitializeComponent();
        BindingContext = viewModel = Startup.ServiceProvider.GetRequiredService<GuidesPageViewModel>();
    }

    private async Task OnGoToModuleAsync(IModuleModel module)
    {
        // A null module, such as a command run without a parameter, does nothing.
        if (module == null)
            return;

        // The selection is stored before navigating, and both steps run inside the shared
        // error-handling wrapper.
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            // Set the selected module in the view model
            viewModel.SelectModule(module);

            // Navigate to ModulePage for the specific module
            await Shell.Current.GoToAsync($"/{nameof(ModulePage)}?{nameof(ModulePage.ModuleSlug)}={module.Slug}");
        });
    }

    /// <summary>
    /// Taps from anything other than a CircularProgressBar whose binding context is a module are
    /// ignored.
    /// </summary>
    private async void SnakeChartElementRef_OnOnSnakeChartElementTapped(object sender, EventArgs e)
    {
        // Handle tap gesture for a specific module
        if (sender is CircularProgressBar element && element.BindingContext is IModuleModel module)
        {
            await OnGoToModuleAsync(module);
        }
    }
}
