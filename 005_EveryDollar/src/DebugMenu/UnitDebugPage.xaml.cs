/*
 * Lets a user type a module slug and a unit slug, then opens the matching unit page as a modal,
 * with any failure passed to the shared error handler.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.SmartMoney.Pages.Guides;
using EveryDollar.Shared.ErrorHandling;

namespace EveryDollar.DebugMenu;

public partial class UnitDebugPage
{
    public string ModuleSlug { get; set; } = string.Empty;

    public string UnitSlug { get; set; } = string.Empty;

    public UnitDebugPage()
    {
        InitializeComponent();
    }

    [RelayCommand]
    private async Task GoToUnitAsync()
    {
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            // Both slugs are trimmed and lowercased, so " Budget " becomes "budget"; closing or
            // completing the unit pops the modal.
            await Shell.Current.Navigation.PushModalAsync(new UnitPage
            {
                ModuleSlug = ModuleSlug.Trim().ToLower(),
                UnitSlug = UnitSlug.Trim().ToLower(),
                CloseOrCompleteAction = () => Shell.Current.Navigation.PopModalAsync()
            });
        });
    }
}
