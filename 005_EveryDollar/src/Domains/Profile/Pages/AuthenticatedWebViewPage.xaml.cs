/*
 * Shows a web page whose address arrives as a Shell query parameter, and hides a loading spinner
 * once navigation finishes. Also picks a card layout for each content-card item by its view model
 * type, with an empty view as the fallback.
 */
using Lorrivik.DesignSystem.Mobile.Extensions;

namespace EveryDollar.Domains.Profile.Pages;

[QueryProperty(nameof(Source), nameof(Source))]
public partial class AuthenticatedWebViewPage : ContentPage
{
    public AuthenticatedWebViewPage()
    {
        InitializeComponent();
    }

    public string Source
    {
        set
        {
            // A null or empty query value leaves the current source unchanged. A relative address
            // makes the Uri constructor throw.
            if (!string.IsNullOrEmpty(value))
            {
                WebViewRef.Source = new Uri(value);
            }
        }
    }

    private void OnWebViewNavigated(object sender, WebNavigatedEventArgs e)
    {
        // Nothing shows the spinner again, so later navigations leave it hidden.
        Spinner.IsVisible = false;
        Spinner.IsRunning = false;
    }
}

public class ContentCardDataTemplateSelector : DataTemplateSelector
{
    /// <summary>
    /// Each template is built once per selector and reused for every matching item.
    /// </summary>
    readonly DataTemplate captionedImageCardTemplate = new DataTemplate(typeof(Domains.Profile.Pages.CustomCells.CaptionedImageCard));
    readonly DataTemplate imageCardTemplate = new DataTemplate(typeof(Domains.Profile.Pages.CustomCells.ImageCard));
    readonly DataTemplate classicCardTemplate = new DataTemplate(typeof(Domains.Profile.Pages.CustomCells.ClassicCard));
    readonly DataTemplate emptyCardTemplate = new DataTemplate(typeof(ContentView));

    protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
    {
        // A null item or an item of an unknown type gets a blank ContentView.
        return item switch
        {
            EveryDollar.Shared.CustomerEngagement.ViewModels.CaptionedCardViewModel => captionedImageCardTemplate,
            EveryDollar.Shared.CustomerEngagement.ViewModels.ImageCardViewModel => imageCardTemplate,
            EveryDollar.Shared.CustomerEngagement.ViewModels.ClassicCardViewModel => classicCardTemplate,
            _ => emptyCardTemplate
        };
    }
}
