/*
 * Grid that toggles an info note, either showing the label with an Auto-height row or hiding it at
 * zero height, then relayouts the optional host Expander.
 */
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;

namespace EveryDollar.Domains.Budget.Views.BudgetItem;

public partial class BudgetItemFillScheduleExpanderGrid : Grid
{
	public BudgetItemFillScheduleExpanderGrid()
    {
		InitializeComponent();
    }

    public Expander? Expander { get; set; }
    [RelayCommand]
    void InfoTapped()
    {
        if (InfoLabel.IsVisible == false)
        {
            InfoLabel.IsVisible = true;
            InfoNoteRow.Height = GridLength.Auto;
        }
        else
        {
            InfoNoteRow.Height = 0;
            InfoLabel.IsVisible = false;
        }
        // With no Expander assigned, the note still toggles but no outer relayout happens.
        Expander?.ForceLayout();
    }
}
