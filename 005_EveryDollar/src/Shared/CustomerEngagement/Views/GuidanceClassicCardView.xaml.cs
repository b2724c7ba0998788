/*
 * Shows a content card bound to its model, and records the card as dismissed once the user
 * confirms a mark-as-done alert from the close tap.
 */
using System.Diagnostics.CodeAnalysis;
using EveryDollar.Shared.CustomerEngagement.Models;
using EveryDollar.Shared.ErrorHandling;
using EveryDollar.Shared.Extensions;
using Lorrivik.Logging.Loggers.Mobile;

namespace EveryDollar.Shared.CustomerEngagement.Views;

public partial class GuidanceClassicCardView
{
    private readonly IClassicContentCard classicContentCard;

    public GuidanceClassicCardView(IClassicContentCard classicContentCard)
    {
        InitializeComponent();
        // The same instance feeds the XAML bindings and the close handler.
        BindingContext = this.classicContentCard = classicContentCard;
    }

    [SuppressMessage("ReSharper", "UnusedParameter.Local")]
    private async void OnCloseTapped(object? sender, EventArgs e)
    {
        // Choosing "Cancel" returns false, leaving the card undismissed.
        if (!await Application.Current!.MainPage!.DisplayAlert(AlertMessage.MarkTaskAsDone, "Mark as Done", "Cancel"))
        {
            return;
        }

        // The failure is logged, not rethrown from this async void handler.
        try
        {
            classicContentCard.LogDismissed();
        }
        catch (Exception ex)
        {
            ex.LogException();
        }
    }
}
