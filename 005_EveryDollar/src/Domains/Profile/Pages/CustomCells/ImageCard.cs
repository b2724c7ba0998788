using EveryDollar.Shared.CustomerEngagement.ViewModels;
using EveryDollar.Shared.CustomerEngagement.Views;

namespace EveryDollar.Domains.Profile.Pages.CustomCells;

/// <summary>
/// A feed card that is only an image; tapping it runs the card's call to action.
/// </summary>
public class ImageCard : StackLayout
{
    public ImageCard()
    {
        var image = new Image { Aspect = Aspect.AspectFit, Margin = new Thickness(16, 8) };
        image.SetBinding(Image.SourceProperty, nameof(ImageCardViewModel.ImageUrl));
        image.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => BrazeCtaHandler.OnBrazeCtaTapped((ImageCardViewModel)BindingContext)) });
        Children.Add(image);
    }
}
