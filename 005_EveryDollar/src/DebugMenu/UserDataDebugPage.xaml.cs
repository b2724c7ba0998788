/*
 * Builds a debug page from its XAML layout and binds it to a view model from the shared service
 * provider.
 */
using EveryDollar.DebugMenu.ViewModels;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Microsoft.Extensions.DependencyInjection;
using Lorrivik.DesignSystem.Mobile.Extensions;

namespace EveryDollar.DebugMenu;

public partial class UserDataDebugPage : ContentPage
{
    public UserDataDebugPage()
    {
        InitializeComponent();
        // GetRequiredService throws if no view model is registered, so creating the page fails.
        BindingContext = Startup.ServiceProvider.GetRequiredService<UserDataDebugViewModel>();
    }
}
