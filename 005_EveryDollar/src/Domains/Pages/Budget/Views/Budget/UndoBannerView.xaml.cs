/*
 * Keeps the device status bar color in step with an undo banner, whose view model and status bar
 * service come from the app's service provider. OnAppearing and OnDisappearing should be called in
 * pairs so the view model handler is attached and then removed.
 */
using EveryDollar.Shared.Services;
using EveryDollar.Domains.Transactions.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;
using System.ComponentModel;
using Microsoft.Maui.Controls;

namespace EveryDollar.Domains.Pages.Budget.Views.Budget;

public partial class UndoBannerView
{
    /// <summary>
    /// Assigned before InitializeComponent, so property changes raised during XAML setup can
    /// already reach it.
    /// </summary>
    private readonly IStatusBarService statusBarService;

    protected override void OnPropertyChanged(string propertyName = null)
    {
        base.OnPropertyChanged(propertyName);
        
        if (propertyName == IsVisibleProperty.PropertyName)
        {
            // Showing the banner copies the grid's background to the status bar, and hiding it
            // restores Gray900.
            statusBarService.SetStatusBarColor(IsVisible ? UndoBannerGrid.BackgroundColor : RdsColors.Gray900.ToColor());
        }
        else if (propertyName == BackgroundColorProperty.PropertyName && IsVisible)
        {
            statusBarService.SetStatusBarColor(UndoBannerGrid.BackgroundColor);
        }
    }

    public UndoBannerView()
    {
        // Injections
        statusBarService = Startup.ServiceProvider.GetRequiredService<IStatusBarService>();
        
        InitializeComponent();
        var vm = Startup.ServiceProvider.GetRequiredService<UndoAllocationViewModel>();
        BindingContext = vm;
    }

    public void OnAppearing()
    {
        if (BindingContext is UndoAllocationViewModel undoAllocationViewModel)
        {
            // Matched by the removal in OnDisappearing, so the view model stops calling a hidden
            // view.
            undoAllocationViewModel.PropertyChanged += OnViewModelPropertyChanged;
        }
    }

    public void OnDisappearing()
    {
        if (BindingContext is UndoAllocationViewModel undoAllocationViewModel)
        {
            undoAllocationViewModel.PropertyChanged -= OnViewModelPropertyChanged;
        }
    }

    private void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (sender is UndoAllocationViewModel viewModel)
        {
            SetContent(viewModel);
        }
    }

    private void SetContent(UndoAllocationViewModel viewModel)
    {
    }
}
