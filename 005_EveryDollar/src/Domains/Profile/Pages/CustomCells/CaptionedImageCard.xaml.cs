/*
 * Card layout that passes its bound view model to the shared Braze handler when its call-to-action
 * is tapped.
 */
#nullable enable
using EveryDollar.Shared.CustomerEngagement.Views;
using EveryDollar.Shared.CustomerEngagement.ViewModels;


namespace EveryDollar.Domains.Profile.Pages.CustomCells;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class CaptionedImageCard : StackLayout
{
    public CaptionedImageCard()
    {
        InitializeComponent();
    }

    private void OnCtaTapped(object sender, EventArgs e)
    {
        // The cast throws if BindingContext holds another type; a null context passes through as
        // null.
        BrazeCtaHandler.OnBrazeCtaTapped((CaptionedCardViewModel)BindingContext);
    }
}
