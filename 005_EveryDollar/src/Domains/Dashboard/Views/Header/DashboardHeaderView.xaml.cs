/*
 * Header view whose compiled XAML binds to a view model taken from the app's service provider,
 * with an icon size that defaults to 20.
 */
namespace EveryDollar.Domains.Dashboard.Views.Header;

using EveryDollar.Domains.Dashboard.ViewModels;
using Microsoft.Extensions.DependencyInjection;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class DashboardHeaderView
{
    private static readonly BindableProperty IconSizeProperty =
        BindableProperty.Create(nameof(IconSize), typeof(int), typeof(DashboardHeaderView), 20);

    public DashboardHeaderView()
    {
        this.InitializeComponent();
        // GetRequiredService throws if the view model is not registered, so the view cannot be
        // built without it.
        this.BindingContext = Startup.ServiceProvider.GetRequiredService<DashboardHeaderViewModel>();
    }

    public int IconSize
    {
        get => (int)this.GetValue(IconSizeProperty);
        init => this.SetValue(IconSizeProperty, value);
    }
}
