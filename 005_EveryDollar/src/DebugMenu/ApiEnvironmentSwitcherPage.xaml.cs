/*
 * Debug page that switches API environments through its view model, then rebuilds the app from a
 * new start page.
 */
namespace EveryDollar.DebugMenu;

using CommunityToolkit.Mvvm.Input;
using EveryDollar.Configuration;
using EveryDollar.Shared.Controls.Navigation;

public partial class ApiEnvironmentSwitcherPage: ContentPage {
    readonly ApiEnvironmentSwitcherViewModel viewModel;

    /// <summary>
    /// Pushed modally (from the start page) the page shows its own bar to close it.
    /// </summary>
    public ApiEnvironmentSwitcherPage(ApiEnvironmentSwitcherViewModel viewModel, bool isModal = false)
    {
        // The command is created before InitializeComponent so it already exists when the XAML is
        // loaded.
        GoBackCommand = new AsyncRelayCommand(() => Navigation.PopModalAsync());
        InitializeComponent();
        BindingContext = this.viewModel = viewModel;
        // The close bar is shown only when the page is modal, since PopModalAsync only closes a
        // modal page.
        ModalNavigation.IsVisible = isModal;
    }

    public IAsyncRelayCommand GoBackCommand { get; }
        private async void SwitchApiEnvironments(object sender, System.EventArgs e)
        {
            await viewModel.SwitchApiEnvironments();
            // Runs only after the switch finishes, replacing the whole navigation stack with a
            // fresh start page.
            Application.Current.MainPage = new StartPage();
        }
}
