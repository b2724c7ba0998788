/*
 * Code-behind for a favorites footer row. Tapping runs an async command that highlights the row
 * and gathers the IDs of favorite items in the selected budget. It then navigates to the item
 * selection page with those IDs preselected and the favorites group turned off, and restores the
 * row color after a short pause.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Graphics;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Domains.Budget.Templates.BudgetItemCell;

public partial class FavoritesGroupFooterTemplate
{
    private readonly IBudgetsModel budgetsModel;

    public FavoritesGroupFooterTemplate()
    {
        // Assigned before InitializeComponent so the command already exists while the XAML loads.
        TappedCommand = new AsyncRelayCommand(OnTappedAsync);

        InitializeComponent();

        // GetRequiredService throws if IBudgetsModel is not registered.
        budgetsModel = Startup.ServiceProvider.GetRequiredService<IBudgetsModel>();
    }

    public IAsyncRelayCommand TappedCommand { get; }

    private async Task OnTappedAsync(CancellationToken cancellationToken)
    {
        RowBackground.Fill = RdsColors.Primary23.ToBrush();

        var budget = budgetsModel.SelectedBudget;

        // The cast lets OfType drop null entries. Favorites with Ids 4 and 9 become "4,9".
        var favIds = string.Join(",", ((IEnumerable<IBudgetItemModel?>)budget.BudgetItems).OfType<IBudgetItemModel>().Where(bi => bi.IsFavorite).Select(bi => bi.Id));
        await Shell.Current.GoToAsync($"{nameof(Pages.SelectBudgetItemsPage)}?{nameof(Pages.SelectBudgetItemsPage.SelectedIds)}={favIds}&{nameof(Pages.SelectBudgetItemsPage.FavoritesGroupEnabled)}=false");

        await Task.Delay(50); // Give the page push transition time to complete

        // Restores the resting row color once navigation has started.
        RowBackground.Fill = RdsColors.Grayscale131.ToBrush();
    }
}
