/*
 * Exposes next-button and back-button text as bindable string properties on a compiled-XAML view,
 * so a parent page can set or bind both labels.
 */
using EveryDollar.Domains.PaycheckPlanning.ViewModels;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls;
using EveryDollar.Domains.PaycheckPlanning.Subviews;
using Lorrivik.DesignSystem.Mobile.Styles;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui;
using Microsoft.Maui.Graphics;

namespace EveryDollar.Domains.PaycheckPlanning.Subviews;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PaycheckPlanningGuidanceButtonView
{

	public PaycheckPlanningGuidanceButtonView()
	{
		// Builds the controls declared in the paired XAML, which must happen before any named
		// element is used.
		InitializeComponent();
	}
    /// <summary>
    /// No default value is given, so the text reads null until it is set or bound.
    /// </summary>
    public static readonly BindableProperty NextButtonTextProperty =
        BindableProperty.Create(nameof(NextButtonText), typeof(string), typeof(string));

    public string NextButtonText
    {
        // Reads from the bindable-property store rather than a backing field, so bindings and
        // styles supply this value.
        get => (string)GetValue(NextButtonTextProperty);
        set => SetValue(NextButtonTextProperty, value);
    }

    public static readonly BindableProperty BackButtonTextProperty =
        BindableProperty.Create(nameof(BackButtonText), typeof(string), typeof(string));

    public string? BackButtonText
    {
        get => (string)GetValue(BackButtonTextProperty);
        set => SetValue(BackButtonTextProperty, value);
    }
}
