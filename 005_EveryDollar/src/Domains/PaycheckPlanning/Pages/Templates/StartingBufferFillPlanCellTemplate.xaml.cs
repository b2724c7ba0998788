/*
 * Template code-behind exposing an async command that navigates the current Shell to the starting
 * buffer details route, with failures passed to the app's shared error handler.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Shared.ErrorHandling;

namespace EveryDollar.Domains.PaycheckPlanning.Pages.Templates;

public partial class StartingBufferFillPlanCellTemplate
{
    public StartingBufferFillPlanCellTemplate()
    {
        // Assigned before InitializeComponent so the command already exists when the XAML's
        // bindings are applied.
        BufferTapCommand = new AsyncRelayCommand(OnStartingBufferTapped);

        InitializeComponent();
    }

    public IAsyncRelayCommand BufferTapCommand { get; }

    private static async Task OnStartingBufferTapped()
    {
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            await Shell.Current.GoToAsync("StartingBufferDetailsPage");
        });
    }
}
