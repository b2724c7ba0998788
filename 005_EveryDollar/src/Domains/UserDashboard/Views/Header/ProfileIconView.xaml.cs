/*
 * Code-behind for a tappable profile icon that exposes a bindable integer IconSize, binds to a
 * HeaderIconViewModel from the app's service provider, and moves Shell to the "profile" route on
 * tap.
 */
using EveryDollar.Shared.User.ViewModels.Profile;

namespace EveryDollar.Domains.UserDashboard.Views.Header;

public partial class ProfileIconView
{
    public static readonly BindableProperty IconSizeProperty = BindableProperty.Create(
        nameof(IconSize),
        typeof(int),
        typeof(ProfileIconView));

    public ProfileIconView()
    {
        InitializeComponent();

        // GetRequiredService throws when HeaderIconViewModel is not registered, so constructing
        // this view fails without it.
        BindingContext = Startup.ServiceProvider.GetRequiredService<HeaderIconViewModel>();
    }

    public int IconSize
    {
        get => (int)GetValue(IconSizeProperty);
        set => SetValue(IconSizeProperty, value);
    }

    private async void OnProfileTapped(object sender, EventArgs e)
    {
        await Shell.Current.GoToAsync("profile");
    }
}
