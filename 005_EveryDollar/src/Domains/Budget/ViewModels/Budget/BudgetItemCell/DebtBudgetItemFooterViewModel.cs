/*
 * Backs the debt group's footer toggle that shows or hides paid-off snowball debts. It flips
 * ShowInactiveSnowballDebts on the shared refresh view model and re-raises its own visibility and
 * text properties when that view model reports the related changes. Dispose unsubscribes from it
 * so the shared view model no longer calls back into this footer.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using System.ComponentModel;

namespace EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell;

public class DebtBudgetItemFooterViewModel : ObservableObject, IBudgetItemCellViewModel, IDisposable
{
    /// <summary>
    /// {0} takes InactiveSnowballDebtCount, e.g. a count of 3 gives Show Paid-Off (3) while the
    /// paid-off debts are hidden.
    /// </summary>
    private const string ShowFormat = "Show Paid-Off ({0})";
    private const string HideFormat = "Hide Paid-Off ({0})";

    private readonly IBudgetItemsRefreshViewModel budgetItemsRefreshViewModel;

    public DebtBudgetItemFooterViewModel(
        IBudgetGroupItemModel budgetItemModel,
        IBudgetItemsRefreshViewModel budgetItemsRefreshViewModel)
    {
        this.budgetItemsRefreshViewModel = budgetItemsRefreshViewModel;
        this.budgetItemsRefreshViewModel.PropertyChanged += this.BudgetItemsRefreshViewModelOnPropertyChanged;

        this.GroupName = budgetItemModel.GroupName;
        this.GroupOrder = budgetItemModel.GroupOrder;
        // The command only toggles the shared flag; the button text updates when the refresh view
        // model reports that ShowInactiveSnowballDebts changed.
        this.ToggleInactiveDebtsCommand = new RelayCommand(
            () => this.budgetItemsRefreshViewModel.ShowInactiveSnowballDebts =
                      !this.budgetItemsRefreshViewModel.ShowInactiveSnowballDebts);
    }

    public string Id => nameof(DebtBudgetItemFooterViewModel);

    public string GroupName { get; }

    public int SortOrder => int.MaxValue - 10;

    public int GroupOrder { get; }

    public IRelayCommand ToggleInactiveDebtsCommand { get; }

    public bool IsToggleInactiveSnowballDebtsVisible => this.budgetItemsRefreshViewModel.HasInactiveSnowballDebts;

    /// <summary>
    /// Offers Hide while paid-off debts are shown and Show while they are hidden.
    /// </summary>
    public string ToggleInactiveSnowballDebtsText =>
        string.Format(
            this.budgetItemsRefreshViewModel.ShowInactiveSnowballDebts
                ? HideFormat
                : ShowFormat,
            this.budgetItemsRefreshViewModel.InactiveSnowballDebtCount);

    public void Dispose()
    {
        this.budgetItemsRefreshViewModel.PropertyChanged -= this.BudgetItemsRefreshViewModelOnPropertyChanged;
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Changes to the flag or the count refresh the text; only HasInactiveSnowballDebts refreshes
    /// visibility.
    /// </summary>
    private void BudgetItemsRefreshViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(this.budgetItemsRefreshViewModel.HasInactiveSnowballDebts))
        {
            this.OnPropertyChanged(nameof(this.IsToggleInactiveSnowballDebtsVisible));
        }

        if (e.PropertyName is nameof(this.budgetItemsRefreshViewModel.ShowInactiveSnowballDebts)
            or nameof(this.budgetItemsRefreshViewModel.InactiveSnowballDebtCount))
        {
            this.OnPropertyChanged(nameof(this.ToggleInactiveSnowballDebtsText));
        }
    }
}
