/*
 * Debug page whose buttons open the notification primer modally, schedule or cancel a notification
 * through the injected view model, or show a placeholder alert for scheduled reminders.
 */
using EveryDollar.DebugMenu.ViewModels;
using EveryDollar.Domains.Profile.Pages;
using EveryDollar.Shared.Extensions;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.DebugMenu
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotificationsDebugPage : ContentPage
    {
        private readonly NotificationsDebugViewModel viewModel;

        public NotificationsDebugPage(NotificationsDebugViewModel viewModel)
        {
            InitializeComponent();
            // The same view model instance serves as binding context and as the target of the
            // click handlers, so bound values and handler calls share state.
            BindingContext = this.viewModel = viewModel;
        }

        private void OnDisplayNotificationPrimer(object sender, System.EventArgs e)
            => Navigation.PushModalAsync(new NotificationPrimerPage());

        /// <summary>
        /// Event handlers must return void, so the view model's task is awaited inside an async
        /// void method.
        /// </summary>
        private async void OnScheduleNotification(object sender, System.EventArgs e)
            => await viewModel.ScheduleNotification();

        private async void OnCancelNotification(object sender, System.EventArgs e)
            => await viewModel.CancelNotification();

        /// <summary>
        /// Shows a "Coming Soon" alert instead of scheduling a reminder.
        /// </summary>
        private void OnScheduledReminderClicked(object sender, System.EventArgs e)
        {
            this.DisplayAlert("Coming Soon", "Add back after ScheduledReminder has DateTime instead of being hardcoded.");
        }
    }
}
