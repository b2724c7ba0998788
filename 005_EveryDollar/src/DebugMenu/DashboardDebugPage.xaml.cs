/*
 * Shows a debug page bound to a view model taken from the app's service provider. The page reloads
 * the view model's state each time it appears and passes radio-button and switch changes on to it.
 */
using EveryDollar.DebugMenu.ViewModels;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.DebugMenu
{
    public partial class DashboardDebugPage : ContentPage
    {
        private readonly DashboardDebugViewModel viewModel;

        /// <summary>Initializes a new instance of the <see cref="DashboardDebugPage" /> class.</summary>
        public DashboardDebugPage()
        {
            InitializeComponent();
            BindingContext = viewModel = Startup.ServiceProvider.GetRequiredService<DashboardDebugViewModel>();
        }

        /// <inheritdoc />
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            await viewModel.InitializeAsync();
        }

        private async void OnDashboardVariantChanged(object? sender, CheckedChangedEventArgs e)
        {
            // Both the newly checked and the newly unchecked radio button raise this event, so
            // only the checked one updates the variant.
            if (e.Value is not true)
            {
                return;
            }

            if (sender is not RadioButton radioButton)
            {
                return;
            }

            // A non-string Value becomes null and is passed on unchanged.
            string? variant = radioButton.Value as string;
            await viewModel.UpdateDashboardVariantAsync(variant);
        }

        private async void OnSmartMoneyOptInToggled(object? sender, ToggledEventArgs e)
        {
            // The switch's new value in e is ignored; the view model flips its own state.
            await viewModel.ToggleSmartMoneyOptInAsync();
        }
    }
}
