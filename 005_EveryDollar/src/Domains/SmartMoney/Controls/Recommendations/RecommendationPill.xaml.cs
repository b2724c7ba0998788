/*
 * Code-behind for a pill control that exposes one bindable string, Text, which defaults to empty.
 * InitializeComponent loads the control's XAML layout.
 */
using Microsoft.Extensions.DependencyInjection;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Domains.SmartMoney.Controls.Recommendations;

public partial class RecommendationPill
{
     /// <summary>
     /// A bindable property lets XAML bindings, styles and triggers set Text. GetValue and SetValue
     /// below go through it rather than a backing field.
     /// </summary>
     public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(RecommendationPill), string.Empty);
    public RecommendationPill()
	{
		InitializeComponent();
	}

    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }
}
