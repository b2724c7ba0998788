/*
 * Runs a reminders screen whose track-transactions switch is bound to a RemindersViewModel taken
 * from the service provider. On appearing, it cancels a reminder that is still set while
 * notifications are off. Turning the switch on goes through a permission flow. The first time, it
 * asks the Braze service to register for push. After that, if notifications are still off, it
 * offers the Settings screen. In both cases the switch is turned back off, and the reminder is set
 * only when notifications are enabled. Losing its parent disposes the view model.
 */
using EveryDollar.Domains.Profile.ViewModels;
using EveryDollar.Shared.CustomerEngagement.Services;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Xaml;
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Loggers.Mobile.Events;

namespace EveryDollar.Domains.Profile.Pages;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class RemindersPage : ContentPage
{
	public static string ScreenName => "Reminders";
	private readonly RemindersViewModel remindersViewModel;
	private bool isSavingTransactionsReminder = false;

	public RemindersPage()
	{
		InitializeComponent();
		BindingContext = remindersViewModel = Startup.ServiceProvider.GetRequiredService<RemindersViewModel>();
	}
    
	protected override void OnAppearing()
	{
		base.OnAppearing();
        
		if (remindersViewModel.HasTrackTransactionsReminderSet && remindersViewModel.NotificationsEnabled is false)
			remindersViewModel.CancelTrackTransactionsReminder();
	}

	void OnTrackTransactionsToggled(object sender, ToggledEventArgs e)
	{
		// Drops toggle events that already match the view model state, so they are neither tracked
		// nor handled twice.
		if (e.Value == remindersViewModel.HasTrackTransactionsReminderSet) return;
		new ElementToggled { Element = "TrackTransactionReminder", Screen = ScreenName, Value = e.Value }.Track();
		
		if (e.Value) SetTrackTransactionsReminder();
		else remindersViewModel.CancelTrackTransactionsReminder();
	}
	
	async void SetTrackTransactionsReminder()
	{
		// Blocks a second call while an earlier one is still awaiting; every exit path clears the
		// flag.
		if (isSavingTransactionsReminder) return;
		isSavingTransactionsReminder = true;
		
		if (remindersViewModel.NotificationsEnabled is false && remindersViewModel.HasPreviouslyAllowedPushNotifications() is false)
		{
			var brazeService = Startup.ServiceProvider.GetRequiredService<IBrazeService>();
			
			brazeService.RegisterForPushNotifications(null);
			await remindersViewModel.SetPreviouslyAllowedPushNotifications(true);
			
			// No reminder was set on this path, so the switch returns to off.
			TrackTransactionsToggle.IsToggled = false;
			isSavingTransactionsReminder = false;
			
			return;
		}

		if (remindersViewModel.NotificationsEnabled is false)
		{
			if (await DisplayAlert("\"EveryDollar\" Would Like to Send You Notifications", 
				    "To receive reminders, you'll need to allow notifications. These can be configured in Settings.", 
				    "Go to Settings", 
				    "Not Now"))
				AppInfo.ShowSettingsUI();
      
			TrackTransactionsToggle.IsToggled = false;
			isSavingTransactionsReminder = false;
      
			return;
		}
		
		remindersViewModel.SetTrackTransactionsReminder();
		isSavingTransactionsReminder = false;
	}

    protected override void OnParentSet()
    {
        base.OnParentSet();
        
        // A null parent means the page was detached, so the view model is disposed.
        if (Parent is null)
            remindersViewModel.Dispose();
    }
}
