/*
 * Exposes one async command that opens the device's email composer with a prefilled feedback
 * subject and recipient.
 */
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.ApplicationModel.Communication;

namespace EveryDollar.Domains.Profile.Pages;

public partial class SmartMoneySupportPage
{
    public IAsyncRelayCommand GetInTouchCommand { get; }

    public SmartMoneySupportPage()
    {
        // Assigned before InitializeComponent so the command already exists while the page's
        // markup loads.
        GetInTouchCommand = new AsyncRelayCommand(GetInTouchAsync);
        InitializeComponent();
    }

    private static async Task GetInTouchAsync()
    {
        var emailMessage = new EmailMessage
        {
            Subject = "EveryDollar Beta Feedback",
            To = ["beta-feedback@support.example"]
        };
        await Email.ComposeAsync(emailMessage);
    }
}
