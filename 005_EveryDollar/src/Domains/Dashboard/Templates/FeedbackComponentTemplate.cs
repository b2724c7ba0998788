using EveryDollar.Domains.Dashboard.ViewModels.Components;
using EveryDollar.Shared.Controls;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.Dashboard.Templates;

/// <summary>
/// The feedback card: a tap opens the feedback page.
/// </summary>
public class FeedbackComponentTemplate : LorrivikCard
{
    public FeedbackComponentTemplate()
    {
        // Unlike the scoreboard card, this card resolves its own view model from the app-wide
        // provider, so it is built with no arguments.
        var viewModel = Startup.ServiceProvider.GetRequiredService<IFeedbackComponentViewModel>();
        Padding = new Thickness(24);
        VerticalOptions = LayoutOptions.Start;
        Content = new Label { Text = "Tell us what you think" };
        GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(async () => await viewModel.GoToFeedbackPageAsync()) });
        BindingContext = viewModel;
    }
}
