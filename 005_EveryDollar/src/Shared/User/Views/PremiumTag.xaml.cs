/*
 * A reusable view that resolves its own view model from the app's service provider and exposes a
 * bindable integer height.
 */
using EveryDollar.Shared.User.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Shared.User.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PremiumTag : ContentView
{
    /// <summary>
    /// The height defaults to 24 and binds two-way unless a binding states its own mode.
    /// </summary>
    public static readonly BindableProperty TagHeightProperty =
        BindableProperty.Create(
            propertyName: nameof(TagHeight),
            returnType: typeof(int),
            declaringType: typeof(ContentView),
            defaultValue: 24,
            defaultBindingMode: BindingMode.TwoWay);

    public PremiumTag()
    {
        InitializeComponent();
        // GetRequiredService throws if the view model is not registered, and this assignment
        // replaces any binding context inherited from the parent.
        BindingContext = Startup.ServiceProvider.GetRequiredService<PremiumTagViewModel>();
    }

    public int TagHeight
    {
        get => (int)GetValue(TagHeightProperty);
        set => SetValue(TagHeightProperty, value);
    }
}
