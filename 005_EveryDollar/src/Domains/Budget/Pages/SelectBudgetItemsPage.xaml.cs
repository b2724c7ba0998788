/*
 * Shows a budget item list for picking items and returns the picked IDs to the previous page
 * through Shell navigation. Query parameters from the incoming route pass through write-only
 * properties into the view model. When the search term changes, the list's filter is re-run.
 * Cleanup happens once the page is detached.
 */
using System.Reactive.Disposables;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Common;
using EveryDollar.Domains.Budget.ViewModels.SelectBudgetItems;
using EveryDollar.Shared.Controls;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using Lorrivik.LorrivikPlus.Maui.Analytics;
using System.Windows.Input;
using EveryDollar.Domains.Budget.Views.Budget;
using EveryDollar.Shared.Controls.Navigation;
using EveryDollar.Shared.Converters.Syncfusion;
using EveryDollar.Domains.Budget.Templates.SelectBudgetItems;

namespace EveryDollar.Domains.Budget.Pages;

[QueryProperty(nameof(SelectedIds), nameof(SelectedIds))]
[QueryProperty(nameof(MultiSelectEnabled), nameof(MultiSelectEnabled))]
[QueryProperty(nameof(FavoritesGroupEnabled), nameof(FavoritesGroupEnabled))]
public partial class SelectBudgetItemsPage
{
    readonly SelectBudgetItemsViewModel viewModel;

    public SelectBudgetItemsPage()
    {
        // Cancel goes back with an empty SelectedIds value, unlike the "empty" marker Save sends.
        CancelCommand = new AsyncRelayCommand(() => Shell.Current.GoToAsync("..?SelectedIds="));

        SaveCommand = new AsyncRelayCommand(OnSavedAsync);

        InitializeComponent();

        // The view model must be assigned before the next lines use it to set the filter and
        // subscribe.
        BindingContext = viewModel = Startup.ServiceProvider.GetRequiredService<SelectBudgetItemsViewModel>();

        MainBudgetListView.SetInternalIgnoreSafeAreaProperty();
        // The view model decides per item whether the list shows it.
        MainBudgetListView.DataSource.Filter = viewModel.ShowBudgetItem;
        viewModel.SearchTermChanged += ViewModelOnSearchTermChanged;
    }

    public ICommand CancelCommand { get; }
    public ICommand SaveCommand { get; }

    /// <summary>
    /// The constructor has already created viewModel before Shell can set these query properties.
    /// </summary>
    public string SelectedIds
    {
        set => viewModel.SetSelectedItems(value);
    }

    public bool MultiSelectEnabled
    {
        set => viewModel.MultiSelectEnabled = value;
    }

    public bool FavoritesGroupEnabled
    {
        set => viewModel.FavoritesGroupEnabled = value;
    }

    void ViewModelOnSearchTermChanged(object sender, EventArgs e)
    {
        MainBudgetListView.DataSource.RefreshFilter();
    }

    async Task OnSavedAsync()
    {
        // For example, IDs 3 and 7 become "3,7".
        var idString = string.Join(',', viewModel.GetSelectedItems());

        if (string.IsNullOrEmpty(idString))
            idString = "empty";

        await Shell.Current.GoToAsync($"..?SelectedIds={idString}");
    }

    protected override void OnParentSet()
    {
        base.OnParentSet();
        // A non-null parent means the page is still attached, so cleanup waits until it is
        // removed.
        if (Parent is not null) return;

        viewModel.SearchTermChanged -= ViewModelOnSearchTermChanged;
        viewModel.Dispose();
    }
}
