/*
 * Header control for a budget month, holding a bindable date, a command that opens the transaction
 * editor in create mode, and a command that only raises DropdownTapped so the hosting page handles
 * the month selector.
 */
using Microsoft.Maui.Controls;

namespace EveryDollar.Domains.Budget.Views.Budget;

using CommunityToolkit.Mvvm.Input;
using EveryDollar.Shared.ErrorHandling;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class SelectedBudgetMonthGrid
{
    public IAsyncRelayCommand AddTransactionCommand { get; }
    public IRelayCommand ToggleMonthSelectorCommand { get; }
    public event EventHandler? DropdownTapped;
    
    public View BudgetSelectChevron => BudgetSelectionChevronView;

    public SelectedBudgetMonthGrid()
    {
        // The commands are set before InitializeComponent because they are get-only without change
        // notification, so bindings resolved during initialization must already find them.
        AddTransactionCommand = new AsyncRelayCommand(OnAddTransaction);
        ToggleMonthSelectorCommand = new RelayCommand(OnToggleMonthSelector);
        
        InitializeComponent();
    }

    public static readonly BindableProperty BudgetDateProperty =
        BindableProperty.Create("BudgetDate", typeof(DateTime), typeof(SelectedBudgetMonthGrid), null,
            BindingMode.OneWay);

    public DateTime BudgetDate
    {
        get => (DateTime)GetValue(BudgetDateProperty);
        set => SetValue(BudgetDateProperty, value);
    }

    private static async Task OnAddTransaction()
    {
        // Navigation failures go through the shared error handler instead of escaping the command.
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () => await Shell.Current.GoToAsync("EditTransactionPage?CreateTransaction=true"));
    }
    
    private void OnToggleMonthSelector()
    {
        // If nothing subscribes, the tap does nothing.
        DropdownTapped?.Invoke(this, EventArgs.Empty);
    }
}
