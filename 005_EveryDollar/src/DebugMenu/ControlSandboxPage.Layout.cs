using EveryDollar.Shared.Controls;

namespace EveryDollar.DebugMenu;

/// <summary>
/// The sandbox's layout (the page has no XAML): an SvgImage whose colour a tap switches between
/// PlumColor and CharcoalColor.
/// </summary>
public partial class ControlSandboxPage
{
    private void InitializeComponent()
    {
        Title = "Control Sandbox";
        var image = new SvgImage { Source = "settings", Color = PlumColor, HeightRequest = 48, WidthRequest = 48 };
        var tap = new TapGestureRecognizer();
        tap.Tapped += OnImageTapped;
        image.GestureRecognizers.Add(tap);
        Content = new VerticalStackLayout { Padding = 16, Children = { image } };
    }
}
