/*
 * Remembers the bound legacy debt item's id and exposes a command that opens its details page with
 * that id.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.Budget.Models.BudgetItems;


namespace EveryDollar.Domains.Budget.Views.BudgetItem;

public partial class BudgetItemLegacyDebtGrid
{
    public BudgetItemLegacyDebtGrid()
    {
        // Created before InitializeComponent so XAML bindings to this get-only command find it
        // already set.
        OpenDebtDetailsPageCommand = new AsyncRelayCommand(OpenDebtDetailsPage);

        InitializeComponent();
    }

    public IAsyncRelayCommand OpenDebtDetailsPageCommand { get; }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        // Any other context type leaves the previously stored id in place.
        if (BindingContext is ILegacyDebtBudgetItemModel budgetItemViewModel)
        {
            this.BudgetItemId = budgetItemViewModel.Id;
        }
    }

    private string? BudgetItemId { get; set; }

    private async Task OpenDebtDetailsPage()
    {
        // Until a matching context arrives, the command does nothing.
        if (BudgetItemId != null)
        {
            try
            {
                await Shell.Current.GoToAsync($"./BudgetItemLegacyDebtDetailsPage?BudgetItemId={BudgetItemId}");
            }
            catch (Exception)
            {
                
            }
        }
    }
}
