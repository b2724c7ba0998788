/*
 * Shows a bottom sheet that reports a network problem, and dismisses it again. The static entry
 * points push it modally, or route through Shell when one exists, and skip this if such a page is
 * already on top of the modal stack. The page hands its own close method to the view model, so the
 * view model and DismissIfShowingAsync close it the same way.
 */
using EveryDollar.Shared.Controls;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Shared.ErrorHandling;

[QueryProperty(nameof(CanCloseDialog), nameof(CanCloseDialog))]
public partial class NetworkErrorPage : EveryDollarBottomSheet
{
    private readonly NetworkErrorViewModel viewModel;
    private bool canCloseDialog;

    public NetworkErrorPage()
    {
        InitializeComponent();
        viewModel = Startup.ServiceProvider.GetRequiredService<NetworkErrorViewModel>();
        BindingContext = viewModel;
        viewModel.CloseActionAsync = OnCloseAsync;
        // The close button stays hidden until CanCloseDialog is set to true.
        NetworkOutagePageCloseButton.IsVisible = false;
    }

    public static Task ShowOnStartAsync()
    {
        if (GetLastPageOnModelStack() is NetworkErrorPage)
        {
            return Task.CompletedTask;
        }

        // The nested initializer sets a property on the existing view model rather than assigning
        // the readonly field, so it compiles.
        var page = new NetworkErrorPage
        {
            CanCloseDialog = false,
            viewModel =
            {
                NetworkErrorPageType = NetworkErrorPageType.Unauthenticated
            }
        };

        return Application.Current!.MainPage!.Navigation.PushModalAsync(page, false);
    }

    public static Task ShowWhenAuthenticatedAsync(bool canCloseDialog)
    {
        // Nothing is shown while the start page is the main page.
        if (Application.Current!.MainPage is StartPage || GetLastPageOnModelStack() is NetworkErrorPage)
        {
            return Task.CompletedTask;
        }

        if (Shell.Current == null)
        {
            var page = new NetworkErrorPage
            {
                CanCloseDialog = canCloseDialog
            };

            return Application.Current!.MainPage!.Navigation.PushModalAsync(page, false);
        }

        // The QueryProperty attribute maps this query value into CanCloseDialog, so the close
        // button follows it.
        return Shell.Current.GoToAsync($"{nameof(NetworkErrorPage)}?{nameof(CanCloseDialog)}={canCloseDialog}");
    }

    public bool CanCloseDialog
    {
        get => canCloseDialog;
        set
        {
            canCloseDialog = value;
            NetworkOutagePageCloseButton.IsVisible = value;
        }
    }

    /// <summary>
    /// Closing is blocked while a retry runs, even if the dialog is closable.
    /// </summary>
    protected override bool CanClose() => !viewModel.RetryCommand.IsRunning && canCloseDialog;

    protected override Task OnCloseAsync()
    {
        return Shell.Current == null ? Navigation.PopModalAsync(false) : base.OnCloseAsync();
    }

    public static Task DismissIfShowingAsync()
    {
        if (GetLastPageOnModelStack() is not NetworkErrorPage outagePage || outagePage.viewModel.CloseActionAsync == null)
        {
            return Task.CompletedTask;
        }

        return outagePage.viewModel.CloseActionAsync();
    }

    private static Page? GetLastPageOnModelStack()
    {
        var navigation = Application.Current!.MainPage!.Navigation;

        // Returns the top of the modal stack, or null when the stack is empty.
        return navigation.ModalStack.Count > 0 ? navigation.ModalStack[^1] : null;
    }
}
