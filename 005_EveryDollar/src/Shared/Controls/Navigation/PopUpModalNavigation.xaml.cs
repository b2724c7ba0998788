/*
 * Gives the view a close command that pops the shell navigation stack back to its root page
 * without animation, with failures routed through the shared error handler.
 */
using CommunityToolkit.Mvvm.Input;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Lorrivik.DesignSystem.Mobile.Extensions;
using EveryDollar.Shared.ErrorHandling;

namespace EveryDollar.Shared.Controls.Navigation
{
    public partial class PopUpModalNavigation : ContentView
    {
        public PopUpModalNavigation()
        {
            // Set before InitializeComponent because the property raises no change notification,
            // so XAML bindings need the command to exist when they are created.
            CloseCommand = new AsyncRelayCommand(OnClose);
            InitializeComponent();
        }

        public IAsyncRelayCommand CloseCommand { get; }

        private static async Task OnClose()
        {
            await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
            {
                await Shell.Current.Navigation.PopToRootAsync(false);
            });
        }
    }
}
