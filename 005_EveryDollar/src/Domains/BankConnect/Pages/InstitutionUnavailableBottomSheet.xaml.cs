/*
 * Shows a modal sheet for an unavailable institution: the constructor records the institution id
 * as the analytics screen before building the view, and the close command pops the modal inside
 * the shared error handler.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Events;
using EveryDollar.Shared.ErrorHandling;
using Lorrivik.LorrivikPlus.Maui.Analytics;

namespace EveryDollar.Domains.BankConnect.Pages;

public partial class InstitutionUnavailableBottomSheet
{
  public InstitutionUnavailableBottomSheet(long institutionId)
  {
    var institutionUnavailableScreen = new InstitutionUnavailableScreen
    {
      InstitutionId = institutionId
    };
    PageAnalytics.SetScreen(this, institutionUnavailableScreen);
    InitializeComponent();
  }
  
  /// <summary>
  /// The toolkit generates a CloseCommand property from this method, dropping the Async suffix, for
  /// the view to bind to.
  /// </summary>
  [RelayCommand]
  private async Task CloseAsync()
  {
    await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
    {
      await Navigation.PopModalAsync();
    });
  }
}
