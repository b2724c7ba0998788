namespace EveryDollar.DebugMenu;

using CommunityToolkit.Mvvm.Input;
using EveryDollar.Configuration;
using EveryDollar.Shared.Controls.Navigation;

public partial class ApiEnvironmentSwitcherPage: ContentPage {
    readonly ApiEnvironmentSwitcherViewModel viewModel;

    public IAsyncRelayCommand GoBackCommand { get; }
        private async void SwitchApiEnvironments(object sender, System.EventArgs e)
        {
            await viewModel.SwitchApiEnvironments();
            // Replacing MainPage discards this page and the modal stack; it runs only after the
            // switch is awaited, so StartPage loads with the new environment.
            Application.Current.MainPage = new StartPage();
        }
}
