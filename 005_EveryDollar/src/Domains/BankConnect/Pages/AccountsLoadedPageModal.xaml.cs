/*
 * Modal page whose close command pops one Shell navigation level, and which sets
 * AccountsLoadedBehavior visible each time it appears.
 */
using CommunityToolkit.Mvvm.Input;
using Lorrivik.DesignSystem.Mobile.Extensions;
using EveryDollar.Shared.Behaviors;
using Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors;

namespace EveryDollar.Domains.BankConnect.Pages;

public partial class AccountsLoadedPageModal
{
	public AsyncRelayCommand CloseCommand { get; }

	public AccountsLoadedPageModal()
	{
		// Set before InitializeComponent because this get-only property raises no change notice,
		// so bindings read it once.
		CloseCommand = new AsyncRelayCommand(() => Shell.Current.GoToAsync(".."));
		InitializeComponent();
	}

	protected override void OnAppearing()
	{
		base.OnAppearing();
		AccountsLoadedBehavior.IsVisible = true;
	}
}
