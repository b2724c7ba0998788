/*
 * Shows the undo banner and keeps the platform status bar colored to match it. While visible, the
 * status bar takes the banner grid's background; once hidden, it returns to the nav background
 * color.
 */
using CommunityToolkit.Maui.Converters;
using EveryDollar.Domains.Transactions.ViewModels;
using EveryDollar.Shared.Services;
using Microsoft.Extensions.DependencyInjection;
using Lorrivik.DesignSystem.Mobile.Symbols;
using static Lorrivik.DesignSystem.Mobile.Extensions.SymbolsExtensions;

namespace EveryDollar.Domains.Budget.Views.Budget;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class UndoBannerView : ContentView
{
    private readonly IStatusBarService statusBarService;

    protected override void OnPropertyChanged(string propertyName = null)
    {
        base.OnPropertyChanged(propertyName);

        if (propertyName == IsVisibleProperty.PropertyName)
        {
            // Update status bar color based on undo banner visibility
            statusBarService.SetStatusBarColor(IsVisible ? UndoBannerGrid.BackgroundColor : RdsColors.ColorNavBackground.ToColor());
        }
        else if (propertyName == BackgroundColorProperty.PropertyName && IsVisible)
        {
            // Update status bar color when banner background changes (state transitions)
            statusBarService.SetStatusBarColor(UndoBannerGrid.BackgroundColor);
        }
    }

    public UndoBannerView()
	{
        // Assigned before InitializeComponent because property changes raised while the XAML loads
        // can reach OnPropertyChanged, which uses this service.
        statusBarService = Startup.ServiceProvider.GetRequiredService<IStatusBarService>();
		InitializeComponent();
        BindingContext = Startup.ServiceProvider.GetRequiredService<UndoAllocationViewModel>();
	}

	public void OnAppearing()
	{
	}

	public void OnDisappearing()
	{
	}
}
