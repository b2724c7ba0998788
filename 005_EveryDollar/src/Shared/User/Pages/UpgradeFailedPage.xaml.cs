/*
 * Bottom sheet page whose handler opens the help site in the device's browser.
 */
using System;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using EveryDollar.Shared.Controls;

namespace EveryDollar.Shared.User.Pages;

public partial class UpgradeFailedPage : EveryDollarBottomSheet
{
	public UpgradeFailedPage()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Being async void, this handler's exceptions reach no caller.
	/// </summary>
	private async void GoToHelp(object sender, EventArgs eventArgs)
	{
		await Browser.OpenAsync("https://help.example/hc/en-us");
	}
}
