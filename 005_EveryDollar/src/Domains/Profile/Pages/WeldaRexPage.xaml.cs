/*
 * Builds its XAML-defined layout when constructed and stops its video player each time the page
 * leaves the screen.
 */
using System.Diagnostics.CodeAnalysis;
using EveryDollar.Extensions;
using EveryDollar.Shared.Controls;
using Lorrivik.DesignSystem.Mobile;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.LorrivikPlus.Maui.Analytics;

namespace EveryDollar.Domains.Profile.Pages;

public partial class WeldaRexPage : ContentPage
{
    public WeldaRexPage()
    {
        InitializeComponent();
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        
        // Runs on every disappearance, so playback halts whenever the user navigates away.
        VideoPlayer.Stop();
    }
}
