/*
 * Lets the user pick a debt type on a Shell page and sends the choice back to the page before it.
 * Shell query parameters set the page up: DebtType builds the view model from an integer and hides
 * the tab bar, and IsModal switches to the modal bar and form-sheet presentation. Picking a type
 * through the command stores it on the view model, then navigates back with its integer value.
 */
using System.CodeDom.Compiler;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.ViewModels.BudgetItem;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Shared.Controls.Navigation;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;

namespace EveryDollar.Domains.Budget.Pages;

[XamlCompilation(XamlCompilationOptions.Compile)]
[QueryProperty(nameof(DebtType), nameof(DebtType))]
[QueryProperty(nameof(IsModal), nameof(IsModal))]
public partial class SelectDebtTypePage : ContentPage
{
  /// <summary>
  /// Stays null until the DebtType query property is set, and OnDebtTypeSelected depends on it.
  /// </summary>
  private SelectDebtTypePageViewModel viewModel;

  public SelectDebtTypePage()
  {
    // Assigned before InitializeComponent, so the command already exists when the XAML is loaded.
    DebtTypeSelectedCommand = new AsyncRelayCommand<DebtType>(OnDebtTypeSelected);
    InitializeComponent();
  }

  public bool IsModal
  {
    set
    {
      // A false value changes nothing, so the default Shell navigation bar stays.
      if (value)
      {
        ShellNavigationBar.IsVisible = false;
        ModalNavigation.IsVisible = true;
        On<iOS>().SetModalPresentationStyle(UIModalPresentationStyle.FormSheet);
        Shell.SetPresentationMode(this, PresentationMode.Modal);
      }
    }
  }

  public int DebtType
  {
    set
    {
      // The integer is cast to the DebtType enum, and the new view model becomes the page's
      // BindingContext.
      BindingContext = viewModel = new SelectDebtTypePageViewModel((DebtType)value);
      Shell.SetTabBarIsVisible(this, false);
    }
  }

  public IAsyncRelayCommand<DebtType> DebtTypeSelectedCommand { get; }

  private async Task OnDebtTypeSelected(DebtType selected)
  {
    viewModel.SelectedDebtType = selected;
    await Task.Delay(50); // Small delay to ensure UI updates
    // ".." goes back one page and passes the choice as its integer, so a value of 2 gives
    // "..?DebtType=2".
    await Shell.Current.GoToAsync($"..?{nameof(DebtType)}={(int)viewModel.SelectedDebtType}");
  }
}
