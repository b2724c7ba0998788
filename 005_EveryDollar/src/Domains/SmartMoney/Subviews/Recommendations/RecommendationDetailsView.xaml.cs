/*
 * Shows a recommendation's details: whenever the binding context becomes a
 * RecommendationDetailsViewModel, the description layout is rebuilt from its text content
 * elements. A command opens the recommendation's unit page as a modal. When the margin entry loses
 * focus, the margin is saved. The description rebuild and the margin save run inside the shared
 * error handler; the modal push does not.
 */
#nullable disable
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.SmartMoney.Models.TextContent;
using EveryDollar.Domains.SmartMoney.Pages.Guides;
using EveryDollar.Domains.SmartMoney.Subviews.Modalities.TextPromptConversion;
using EveryDollar.Domains.SmartMoney.ViewModels;
using EveryDollar.Shared.ErrorHandling;

namespace EveryDollar.Domains.SmartMoney.Subviews.Recommendations;

public partial class RecommendationDetailsView : ContentView
{
    public RecommendationDetailsView()
    {
        // Created before InitializeComponent, so the command already exists when the XAML loads;
        // the property raises no change notification.
        ConvinceUnitCommand = new AsyncRelayCommand(OnConvinceUnit);
        InitializeComponent();
    }

    public IAsyncRelayCommand ConvinceUnitCommand { get; }

    public static readonly BindableProperty ShowStatusProperty = BindableProperty.Create(
        "ShowStatus",
        typeof(bool),
        typeof(RecommendationDetailsView));

    public bool ShowStatus
    {
        get => (bool)GetValue(ShowStatusProperty);
        set => SetValue(ShowStatusProperty, value);
    }

    protected override async void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        // Any other binding context, including null, leaves the current description in place.
        if (BindingContext is RecommendationDetailsViewModel recommendation)
        {
            await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(
                async () => await UpdateDescriptionTextAsync(recommendation.Description));
        }
    }


    private async Task OnConvinceUnit()
    {
        // Without the view model there is no unit address, so the command does nothing.
        if (BindingContext is not RecommendationDetailsViewModel recommendation)
        {
            return;
        }

        var modal = new UnitPage
        {
            UnitUri = recommendation.ConvinceUnitUri,
            CompletionRoute = ".."
        };

        await Shell.Current.Navigation.PushModalAsync(modal);
    }


    private async Task UpdateDescriptionTextAsync(List<TextContentElement> description)
    {
        // Cleared before conversion, so old content never mixes with new; if conversion throws,
        // the layout stays empty.
        DescriptionLayoutRef.Children.Clear();

        var views = await TextPromptConversionUtility.ConvertAsync(description);

        foreach (var view in views)
        {
            DescriptionLayoutRef.Children.Add(view);
        }
    }

    private async void OnMarginEntryUnfocused(object sender, FocusEventArgs e)
    {
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            if (BindingContext is RecommendationDetailsViewModel recommendation)
            {
                // Runs on every unfocus, whether or not the value changed.
                await recommendation.UpdateMarginAsync();
            }
        });
    }
}
