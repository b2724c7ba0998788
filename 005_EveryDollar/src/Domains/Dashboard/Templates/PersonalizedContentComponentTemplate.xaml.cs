/*
 * Backs a dashboard component bound to the injected view model. Tapping a unit opens it as a modal
 * page with the unit's slugs and a close-or-complete action from the view model. Tapping the
 * library link navigates by Shell route. Both run inside the shared error-handling wrapper.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.PersonalizedContent.Pages;
using EveryDollar.Domains.SmartMoney.Pages.Guides;
using EveryDollar.Shared.ErrorHandling;
using EveryDollar.Shared.PersonalizedContent.Models;
using EveryDollar.Shared.PersonalizedContent.ViewModels;

namespace EveryDollar.Domains.Dashboard.Templates;

public partial class PersonalizedContentComponentTemplate
{
    private readonly IPersonalizedContentComponentViewModel viewModel;

    public PersonalizedContentComponentTemplate(IPersonalizedContentComponentViewModel viewModel)
    {
        InitializeComponent();

        // One instance serves both the bindings and the unit command.
        BindingContext = this.viewModel = viewModel;
    }

    /// <summary>
    /// The toolkit generates a bindable GoToUnitTappedCommand from this method.
    /// </summary>
    [RelayCommand]
    private async Task OnGoToUnitTappedAsync(UnitRecord unitRecord)
    {
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            var unitPage = new UnitPage
            {
                ModuleSlug = unitRecord.ModuleSlug,
                UnitSlug = unitRecord.Slug,
                CloseOrCompleteAction = viewModel.GetCloseOrCompleteActionForUnit(unitRecord.Slug)
            };

            await Shell.Current.Navigation.PushModalAsync(unitPage);
        });
    }

    [RelayCommand]
    private static async Task OnGoToLessonLibraryTappedAsync()
    {
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            // The route string is the page's type name, so that page must be registered under this
            // name.
            await Shell.Current.GoToAsync(nameof(LessonLibraryPage));
        });
    }
}
