using EveryDollar.Domains.Profile.Pages.Views;

namespace EveryDollar.Domains.Profile.Pages;

/// <summary>
/// The profile tab's layout (the page has no XAML): the user header, then one row per command.
/// </summary>
public partial class ProfilePage
{
    private void InitializeComponent()
    {
        Title = "Profile";
        var rows = new VerticalStackLayout { Spacing = 1 };
        rows.Add(new ProfileHeaderView());
        foreach (var (text, command) in new (string, System.Windows.Input.ICommand)[]
        {
            ("My Feed", MyFeedTappedCommand),
            ("Learn to Budget", LearnToBudgetTappedCommand),
            ("Track Progress", TrackProgressTappedCommand),
            ("Lorrivik Pros", LorrivikProsTappedCommand),
            ("Group Coaching", GroupCoachingTappedCommand),
            ("Reminders", RemindersTappedCommand),
            ("Settings", SettingsTappedCommand),
            ("Help", HelpTappedCommand),
            ("App Feedback", AppFeedbackTappedCommand),
            ("Feature Request", FeatureRequestTappedCommand),
            ("Share EveryDollar", ShareTappedCommand),
            ("About", AboutTappedCommand),
            ("Sign Out", SignOutTappedCommand),
        })
        {
            var row = new Label { Text = text, Padding = new Thickness(16), AutomationId = text.Replace(" ", string.Empty) };
            row.GestureRecognizers.Add(new TapGestureRecognizer { Command = command });
            rows.Add(row);
        }

        Content = new ScrollView { Content = rows };
    }
}
