/*
 * Subscribes to the fill schedule expander's date changes only while the page is shown; each
 * change hides the navigation bar's save button if the expander is open for edit, then calls Save.
 */
using System;
using EveryDollar.Domains.Budget.ViewModels.BudgetItem;
using EveryDollar.Shared.Controls.Navigation;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Layouts;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors;

namespace EveryDollar.Domains.Budget.Pages;

[QueryProperty("BudgetItemId", "BudgetItemId")]
[QueryProperty("IsModal", "IsModal")]
public partial class BudgetItemFillScheduleDetailsPage : ContentPage
{
	public BudgetItemFillScheduleDetailsPage()
	{
		InitializeComponent();
	}

	protected override void OnAppearing()
	{
		// Pairing this with the unsubscribe in OnDisappearing keeps handlers from stacking each
		// time the page reappears.
		FillScheduleExpanderRef.DatesChanged += OnExpanderChanged;
		base.OnAppearing();
	}

	protected override void OnDisappearing()
	{
		FillScheduleExpanderRef.DatesChanged -= OnExpanderChanged;
		base.OnDisappearing();
	}

	private void OnExpanderChanged(object sender, EventArgs e)
	{
		ShellNavigationBar.IsSaveVisible = !FillScheduleExpanderRef.OpenForEdit;
		Save();
	}
}
