/*
 * A .NET MAUI content view with two bindable properties, so a parent page or layout can bind in an
 * async command and an enabled flag.
 */
using Lorrivik.DesignSystem.Mobile.Extensions;
using EveryDollar.Shared.Controls;

namespace EveryDollar.Domains.Budget.Views.BudgetItem;

public partial class FundsExplanationView : ContentView
{
    /// <summary>
    /// No default value is given, so the command reads null until a binding or setter supplies one.
    /// </summary>
    public static readonly BindableProperty ConvertToFundCommandProperty = BindableProperty.Create(
        nameof(ConvertToFundCommand),
        typeof(CommunityToolkit.Mvvm.Input.IAsyncRelayCommand),
        typeof(FundsExplanationView));

    public CommunityToolkit.Mvvm.Input.IAsyncRelayCommand ConvertToFundCommand
    {
        get => (CommunityToolkit.Mvvm.Input.IAsyncRelayCommand)GetValue(ConvertToFundCommandProperty);
        set => SetValue(ConvertToFundCommandProperty, value);
    }
    
    /// <summary>
    /// Without an explicit default this property reads false until it is set or bound.
    /// </summary>
    public static readonly BindableProperty IsConvertButtonEnabledProperty = BindableProperty.Create(
        nameof(IsConvertButtonEnabled),
        typeof(bool),
        typeof(FundsExplanationView));

    public bool IsConvertButtonEnabled
    {
        get => (bool)GetValue(IsConvertButtonEnabledProperty);
        set => SetValue(IsConvertButtonEnabledProperty, value);
    }
    
    public FundsExplanationView()
    {
        // Loads the view's XAML-defined content, which must happen before its elements exist.
        InitializeComponent();
    }
}
