/*
 * Extends Image with a bindable Color that tints the image through an IconTintColorBehavior, and
 * raises ImageLoaded when IsLoading turns false. Setting Color to a Color value swaps any existing
 * tint behavior for a new one. Setting it to null removes the tint.
 */
using CommunityToolkit.Maui.Behaviors;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;

namespace EveryDollar.Shared.Controls;

[XamlCompilation (XamlCompilationOptions.Compile)]
public partial class SvgImage : Image
{
    public static readonly BindableProperty ColorProperty = BindableProperty.Create (
        nameof(Color), typeof (Color), typeof (SvgImage), null, BindingMode.OneWay, null, ColorPropertyChanged);

    public Color Color
    {
        get => (Color) GetValue (ColorProperty);
        set => SetValue (ColorProperty, value);
    }

    public SvgImage ()
    {
        InitializeComponent ();
    }

    public event EventHandler<EventArgs> ImageLoaded;

    protected override void OnPropertyChanged (string propertyName = null)
    {
        base.OnPropertyChanged ( propertyName );
        // Fires only on a change notification for IsLoading whose current value is false, so
        // subscribers hear about the end of a load and not its start.
        if ( IsLoading == false && propertyName == IsLoadingProperty.PropertyName )
        {
            ImageLoaded?.Invoke ( this, EventArgs.Empty );
        }
    }

    static void ColorPropertyChanged (BindableObject bindable, object oldvalue, object newvalue)
    {
        if ( !( bindable is SvgImage svgImage ) )
        {
            return;
        }

        if ( newvalue is Color newColor )
        {
            AttachBehavior ( svgImage, newColor );
        }
        else
        {
            RemoveBehavior ( svgImage );
        }
    }

    static void AttachBehavior (VisualElement image, Color color)
    {
        // Removing first means repeated Color changes replace the tint instead of stacking
        // behaviors.
        RemoveBehavior ( image );

        image.Behaviors.Add ( new IconTintColorBehavior
                              {
                                  TintColor = color,
                              } );
    }

    static void RemoveBehavior (VisualElement image)
    {
        // Only the first IconTintColorBehavior found is removed.
        var outLineBehavior = image.Behaviors.FirstOrDefault ( x => x is IconTintColorBehavior );

        if ( outLineBehavior != null )
        {
            image.Behaviors.Remove ( outLineBehavior );
        }
    }
}
