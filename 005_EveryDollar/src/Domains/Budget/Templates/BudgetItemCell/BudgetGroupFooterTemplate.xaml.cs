/*
 * Code-behind for a budget group footer. Tapping the add label starts editing on the bound footer
 * view model and raises AddLabelTapped. Whenever EntryLabel becomes visible, it is focused twice,
 * 10 ms apart.
 */
using EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell;
using EveryDollar.Shared.ErrorHandling;

namespace EveryDollar.Domains.Budget.Templates.BudgetItemCell;

public partial class BudgetGroupFooterTemplate
{
    public event EventHandler AddLabelTapped;
    
    /// <summary>
    /// A direct cast, so accessing this with a BindingContext of another type throws
    /// InvalidCastException.
    /// </summary>
    public IBudgetItemFooterViewModel ViewModel => (IBudgetItemFooterViewModel)BindingContext;

    public BudgetGroupFooterTemplate()
    {
        InitializeComponent();
        EntryLabel.PropertyChanged += OnEntryLabelPropertyChanged;
    }

    private async void OnEntryLabelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (e.PropertyName == VisualElement.IsVisibleProperty.PropertyName && EntryLabel.IsVisible)
        {
            await Task.Delay(10);
            EntryLabel.Focus();
            await Task.Delay(10);
            EntryLabel.Focus();
        }
    }

    private void OnAddLabelTapped(object sender, EventArgs e)
    {
        EveryDollarErrorHandler.ExecuteWithErrorHandling(()=>
        {
            // BeginEditing runs first, inside the error-handling wrapper, so AddLabelTapped
            // subscribers are notified only after it has run.
            ViewModel.BeginEditing();
            AddLabelTapped?.Invoke(this, e);
        });
    }
}
