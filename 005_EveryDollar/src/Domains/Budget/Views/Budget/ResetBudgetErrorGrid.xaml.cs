/*
 * Provides the commands for a grid's XAML: one opens a help page in the browser through the shared
 * error handler, and the other navigates the shell back.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Shared.ErrorHandling;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Domains.Budget.Views.Budget;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ResetBudgetErrorGrid : Grid
{
    public IAsyncRelayCommand LearnMoreCommand { get; }

    public AsyncRelayCommand CloseCommand { get; }

    public ResetBudgetErrorGrid()
    {
        LearnMoreCommand = new AsyncRelayCommand(OnLearnMore);
        // The ".." route pops back one page.
        CloseCommand = new AsyncRelayCommand(() => Shell.Current.GoToAsync(".."));

        // The commands are set before the XAML loads, since these properties raise no change
        // notice.
        InitializeComponent();
    }

    private async Task OnLearnMore()
    {
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            await Browser.OpenAsync("https://support.example/hc/en-us/articles/360037926192");
        });
    }
}
