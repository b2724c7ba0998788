/*
 * Builds a tappable row in code: a 112 by 64 thumbnail cropped to fill, beside the title and a
 * length line. The image and the labels bind to the view's own bindable properties, so they follow
 * Title, ImageSource and Duration directly. A tap on the row navigates through Shell to
 * LearnVideoPage and passes the title, the video address and the asset id in the query string.
 */
namespace EveryDollar.Domains.Profile.Pages.Views;

/// <summary>
/// A learn video tile (thumbnail, title, length); a tap plays it on the video page.
/// </summary>
public class VideoTileView : ContentView
{
    public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(VideoTileView));
    public static readonly BindableProperty AssetIdProperty = BindableProperty.Create(nameof(AssetId), typeof(string), typeof(VideoTileView));
    public static readonly BindableProperty ImageSourceProperty = BindableProperty.Create(nameof(ImageSource), typeof(string), typeof(VideoTileView));
    public static readonly BindableProperty VideoSourceProperty = BindableProperty.Create(nameof(VideoSource), typeof(string), typeof(VideoTileView));
    public static readonly BindableProperty DurationProperty = BindableProperty.Create(nameof(Duration), typeof(string), typeof(VideoTileView));

    public VideoTileView()
    {
        var image = new Image { HeightRequest = 64, WidthRequest = 112, Aspect = Aspect.AspectFill };
        image.SetBinding(Image.SourceProperty, new Binding(nameof(ImageSource), source: this));
        var title = new Label { FontAttributes = FontAttributes.Bold };
        title.SetBinding(Label.TextProperty, new Binding(nameof(Title), source: this));
        var duration = new Label { FontSize = 12 };
        // The format appends the unit, so a Duration of "3" shows "3 min"; Duration is text, not a
        // number.
        duration.SetBinding(Label.TextProperty, new Binding(nameof(Duration), source: this, stringFormat: "{0} min"));

        var grid = new Grid { ColumnDefinitions = new ColumnDefinitionCollection(new ColumnDefinition(GridLength.Auto), new ColumnDefinition(GridLength.Star)), ColumnSpacing = 12, Padding = new Thickness(16, 8) };
        grid.Add(image, 0, 0);
        grid.Add(new VerticalStackLayout { Children = { title, duration }, VerticalOptions = LayoutOptions.Center }, 1, 0);
        // The values are read when the row is tapped, not at construction. Title and VideoSource
        // go through Uri.EscapeDataString, so spaces, & or = stay inside their own query value,
        // and a null becomes an empty value; a title of "Set up & go" travels as
        // "Set%20up%20%26%20go".
        grid.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(async () => await Shell.Current.GoToAsync($"LearnVideoPage?VideoTitle={Uri.EscapeDataString(Title ?? string.Empty)}&VideoUri={Uri.EscapeDataString(VideoSource ?? string.Empty)}&AssetId={AssetId}")) });
        Content = grid;
    }

    public string Title { get => (string)GetValue(TitleProperty); set => SetValue(TitleProperty, value); }
    public string AssetId { get => (string)GetValue(AssetIdProperty); set => SetValue(AssetIdProperty, value); }
    public string ImageSource { get => (string)GetValue(ImageSourceProperty); set => SetValue(ImageSourceProperty, value); }
    public string VideoSource { get => (string)GetValue(VideoSourceProperty); set => SetValue(VideoSourceProperty, value); }
    public string Duration { get => (string)GetValue(DurationProperty); set => SetValue(DurationProperty, value); }
}
