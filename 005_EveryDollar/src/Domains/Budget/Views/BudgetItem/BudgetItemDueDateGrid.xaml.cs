/*
 * Shows a budget item's due date as a label added under the existing content of DueDateStack, and
 * opens a details page through a command. When the binding context becomes a due-date model, the
 * grid wraps it in a view model and rebinds to that. It then watches that view model for due-date
 * changes and rebuilds the label each time. When the grid leaves its parent, it detaches the
 * handler and disposes the view model.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Domains.Budget.ViewModels.BudgetItem;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors;
using EveryDollar.Shared.Behaviors;

namespace EveryDollar.Domains.Budget.Views.BudgetItem;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class BudgetItemDueDateGrid : Grid
{
    /// <summary>
    /// Kept so the change handler can be detached again when the binding context changes or the
    /// grid is removed.
    /// </summary>
    private BudgetItemDueDateViewModel? viewModel;

    public BudgetItemDueDateGrid()
    {
        // The command is created before InitializeComponent, so XAML bindings to it find it
        // already set.
        OpenDueDateDetailsCommand = new AsyncRelayCommand(OpenDueDateDetails);
        InitializeComponent();
    }

    public IAsyncRelayCommand OpenDueDateDetailsCommand { get; }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        // Unsubscribe from the old viewModel if it exists
        if (viewModel != null)
        {
            viewModel.PropertyChanged -= OnDueDateViewModelPropertyChanged;
        }

        if (BindingContext is IDueDateBudgetItemModel model)
        {
            // Replacing the binding context makes the grid's XAML bindings resolve against the
            // view model instead of the raw model.
            BindingContext = viewModel = new BudgetItemDueDateViewModel(model);

            viewModel.PropertyChanged += OnDueDateViewModelPropertyChanged;

            if (viewModel.DueDate != null)
            {
                DueDateStack.Children.Add(BuildDueDateValueLabel(viewModel.DueDate.Value));
            }
        }
    }

    protected override void OnParentSet()
    {
        base.OnParentSet();

        if (Parent == null && viewModel != null)
        {
            viewModel.PropertyChanged -= OnDueDateViewModelPropertyChanged; // Unsubscribe from the event
            viewModel.Dispose();
        }
    }

    private async Task OpenDueDateDetails()
    {
        if (viewModel != null)
        {
            try
            {
                // The item id goes in the route query so the details page loads the same item. Any
                // exception from navigation is caught and dropped.
                await Shell.Current.GoToAsync(
                    $"BudgetItemDueDateDetailsPage?BudgetItemId={viewModel.Id}");
            }
            catch (Exception)
            {
                //ignore 
            }
        }
    }


    private void OnDueDateViewModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(viewModel.DueDate))
        {
            // Check if the label already exists and remove it
            if (DueDateStack.Children.Count == 2) // Assuming your layout has a fixed number of children
            {
                // Index 0 holds the fixed content, and index 1 holds the date label added earlier.
                DueDateStack.RemoveAt(1); // Remove old label if it exists
            }

            // Add a new label if DueDate is not null
            if (viewModel?.DueDate != null)
            {
                DueDateStack.Children.Add(BuildDueDateValueLabel(viewModel.DueDate.Value));
            }
        }
    }

    /// <summary>
    /// The "MMMM d" format gives the full month name from the current culture and the day with no
    /// leading zero and no year, so the 5th shows as the month name followed by 5.
    /// </summary>
    private static Label BuildDueDateValueLabel(DateTime date)
    {
        var label = new Label
        {
            Text = date.ToString("MMMM d"),
            FontFamily = RdsFontFamily.SansBold.ToFontFamily(),
            FontSize = RdsFontSize.BodyMedium.ToFontSize(),
            Margin = new Thickness(0, 4, 0, 0),
            TextColor = RdsColors.LorrivikGreenSC.ToColor()
        };

        return label;
    }
}
