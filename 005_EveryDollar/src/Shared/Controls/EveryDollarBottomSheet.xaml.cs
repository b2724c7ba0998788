/*
 * Bottom-sheet page whose generated close command pops one Shell navigation level, routing any
 * failure through the shared error handler.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Shared.ErrorHandling;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Shared.Controls;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class EveryDollarBottomSheet : ContentPage
{
    public EveryDollarBottomSheet()
    {
        InitializeComponent();
    }

    protected virtual bool CanClose() => true;

    /// <summary>
    /// The generated command stays disabled while CanClose returns false, so subclasses can
    /// override it to block closing.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanClose))]
    protected virtual async Task OnCloseAsync() =>
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () => await Shell.Current.GoToAsync(".."));
}
