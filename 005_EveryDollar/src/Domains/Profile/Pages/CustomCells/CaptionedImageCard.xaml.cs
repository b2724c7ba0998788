#nullable enable
using EveryDollar.Shared.CustomerEngagement.Views;
using EveryDollar.Shared.CustomerEngagement.ViewModels;


namespace EveryDollar.Domains.Profile.Pages.CustomCells;

// XamlC cannot read design tokens given by number ({rds:Colors Color=131}); the XAML is inflated at run time.
[XamlCompilation(XamlCompilationOptions.Skip)]
public partial class CaptionedImageCard : StackLayout
{
    /// <summary>
    /// Layout comes entirely from the XAML; tapping anywhere on the card's inner grid raises
    /// OnCtaTapped.
    /// </summary>
    public CaptionedImageCard()
    {
        InitializeComponent();
    }

    private void OnCtaTapped(object sender, EventArgs e)
    {
        // The cast throws if BindingContext is null or not a CaptionedCardViewModel.
        BrazeCtaHandler.OnBrazeCtaTapped((CaptionedCardViewModel)BindingContext);
    }
}
