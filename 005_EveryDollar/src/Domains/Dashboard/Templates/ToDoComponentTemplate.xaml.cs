using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.Dashboard.ViewModels.Components;
using EveryDollar.Domains.SmartMoney.Pages.Recommendations;
using EveryDollar.Shared.ErrorHandling;

namespace EveryDollar.Domains.Dashboard.Templates;

public partial class ToDoComponentTemplate
{
    public ToDoComponentTemplate()
    {
        InitializeComponent();
        // Initialization is tied to context changes, so a view model assigned later is initialized
        // too, not only the first one.
        BindingContextChanged += OnBindingContextChanged;
    }

    /// <summary>
    /// Event handlers must return void, so the awaited work goes through the error handler instead.
    /// </summary>
    private async void OnBindingContextChanged(object? sender, EventArgs e)
    {
        if (BindingContext is not ToDoViewModel viewModel)
        {
            return;
        }

        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            await viewModel.InitializeAsync();
        });
    }

    /// <summary>
    /// The toolkit generates a bindable command property that wraps this method.
    /// </summary>
    [RelayCommand]
    private async Task OnGoToRecommendationsAsync()
    {
        if (BindingContext is not ToDoViewModel viewModel)
        {
            return;
        }

        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            if (viewModel.IsEmptyStateVisible)
            {
                await GoToRecommendationsPrimerPageAsync();
            }
            else
            {
                await GoToSmartMovesPageAsync();
            }
        });
    }

    private static async Task GoToRecommendationsPrimerPageAsync() => await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
                                                                         {
                                                                             await Shell.Current.Navigation.PushModalAsync(
                                                                                 new RecommendationsPrimerPage());
                                                                         });

    private static async Task GoToSmartMovesPageAsync() => await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
                                                               {
                                                                   // This route name must be registered with Shell for
                                                                   // the navigation to resolve.
                                                                   await Shell.Current.GoToAsync("SmartMovesPage");
                                                               });
}
