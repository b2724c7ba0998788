/*
 * Closes the page hosting this grid by navigating one step back through the Shell, using one
 * method shared by the bindable CloseCommand and the ClosePage event handler.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Domains.BankConnect.Pages.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AccountsLoadedGrid : Grid
	{
		public AsyncRelayCommand CloseCommand { get; }

		public AccountsLoadedGrid()
		{
			// Assigned before InitializeComponent, since the property raises no change
			// notification for markup bindings to pick up later.
			CloseCommand = new AsyncRelayCommand(OnClosePageAsync);
			InitializeComponent();
		}

		private async Task OnClosePageAsync()
		{
			await Shell.Current.GoToAsync("..");
		}

		private async void ClosePage(object sender, EventArgs e)
		{
			await OnClosePageAsync();
		}
	}
}
