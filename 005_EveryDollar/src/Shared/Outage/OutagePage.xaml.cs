/*
 * Builds the outage page, taking its view model from the app-wide service provider and binding to
 * it before the XAML controls are created.
 */
using EveryDollar.Loading.ViewModels;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Shared.Outage;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class OutagePage : ContentPage
{
    /// <summary>
    /// Throws if no OutageViewModel is registered.
    /// </summary>
    private readonly OutageViewModel viewModel = Startup.ServiceProvider.GetRequiredService<OutageViewModel>();

    public OutagePage()
    {
        BindingContext = viewModel;

        InitializeComponent();
    }
}
