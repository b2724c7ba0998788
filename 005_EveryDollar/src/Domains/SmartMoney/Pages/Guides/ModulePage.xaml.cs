/*
 * Shows the guide module whose slug Shell navigation sets through ModuleSlug: the setter starts
 * Load, which builds and binds a ModuleViewModel once and reloads it after that. GoToUnitCommand
 * navigates from a chosen unit to the unit page.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.SmartMoney.Models;
using EveryDollar.Domains.SmartMoney.ViewModels;
using EveryDollar.Shared.ErrorHandling;
using Microsoft.Extensions.DependencyInjection;
using System.Linq;
using System.Threading.Tasks;


namespace EveryDollar.Domains.SmartMoney.Pages.Guides;

[QueryProperty(nameof(ModuleSlug), nameof(ModuleSlug))]
public partial class ModulePage : ContentPage
{
    private ModuleViewModel viewModel;

    public ModulePage()
    {
        GoToUnitCommand = new AsyncRelayCommand<IUnitModel>(GoToUnit);
        InitializeComponent();
    }

    public IAsyncRelayCommand<IUnitModel> GoToUnitCommand { get; }

    public string ModuleSlug
    {
        set
        {
            Load(value);
        }
    }

    private async void Load(string moduleSlug)
    {
        // Once a view model exists, any later slug is ignored and the existing view model just
        // reloads its data.
        if (viewModel != null)
        {
            await viewModel.LoadAsync();
        }
        else
        {
            await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
            {
                var modules = Startup.ServiceProvider.GetRequiredService<IModulesModel>();
                // First takes the first module with a matching slug and throws if none matches,
                // inside the error-handled block.
                BindingContext = viewModel = new ModuleViewModel(modules.Modules.First(x => x.Slug == moduleSlug));
                await viewModel.LoadAsync();
            });
        }
    }

    private async static Task GoToUnit(IUnitModel unit)
    {
        // A null unit is ignored; otherwise its slug becomes the UnitSlug query value for the unit
        // page.
        if (unit == null) { return; }
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            await Shell.Current.GoToAsync($"/UnitPage?{nameof(UnitViewModel.UnitSlug)}={unit.Slug}");
        });   
    }
}
