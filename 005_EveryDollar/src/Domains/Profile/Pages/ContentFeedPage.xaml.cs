/*
 * Shows a feed of content cards bound to a view model taken from the service provider, logging an
 * impression as each card item appears. Swiping a card can be cancelled per card, and the dismiss
 * command asks for confirmation before logging the dismissal and refreshing the feed.
 */
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.Input;
using Lorrivik.Logging.Loggers.Mobile;
using EveryDollar.Shared.CustomerEngagement.ViewModels;
using Syncfusion.Maui.ListView;
using Microsoft.Maui.Graphics;

namespace EveryDollar.Domains.Profile.Pages;

public partial class ContentFeedPage : ContentPage
{
    readonly IContentFeedViewModel feedViewModel;
    /// <summary>
    /// Overwritten by bool.TryParse on each swipe start, and set to false when the value is missing
    /// or cannot be parsed.
    /// </summary>
    bool isSwipeToDeleteEnabled;

    public ContentFeedPage()
    {
        // Created before InitializeComponent, so the command already exists when the XAML is
        // loaded.
        DismissContentCardCommand = new AsyncRelayCommand<IContentCardViewModel>(DismissContentCard);

        InitializeComponent();

        feedViewModel = Startup.ServiceProvider.GetRequiredService<IContentFeedViewModel>();
        isSwipeToDeleteEnabled = false;

        BindingContext = feedViewModel;
    }

    public IAsyncRelayCommand<IContentCardViewModel> DismissContentCardCommand { get; }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        // Attached here and detached on disappearing, so repeated appearances never add the
        // handler twice.
        ListView.ItemAppearing += OnItemAppearing;
    }

    protected override void OnDisappearing()
    {
        ListView.ItemAppearing -= OnItemAppearing;
        base.OnDisappearing();
    }

    protected override void OnHandlerChanging(HandlerChangingEventArgs args)
    {
        // The view model was resolved once in the constructor, so it is disposed only when the
        // page is torn down.
        if (args.NewHandler is null) feedViewModel.Dispose();
        base.OnHandlerChanging(args);
    }

    static void OnItemAppearing(object? sender, ItemAppearingEventArgs e)
    {
        if (e.DataItem is IContentCardViewModel card) card.LogImpression();
    }

    async Task DismissContentCard(IContentCardViewModel? contentCardViewModel)
    {
        ArgumentNullException.ThrowIfNull(contentCardViewModel, nameof(contentCardViewModel));

        var answer = await DisplayAlert("Are you sure?", "Once you mark a task as done you will not be able to review it again.",
                "Mark as Done", "Cancel");

        if (!answer)
        {
            // Resets the open swipe item so the card stays in the list.
            ListView.ResetSwipeItem(false);
            return;
        }

        try
        {
            contentCardViewModel.LogDismissed();
            feedViewModel.RefreshContentCards();
        }
        catch (Exception e)
        {
            // Errors are logged, not rethrown, because this runs from the UI command.
            e.LogException();
        }
    }

    private void OnSwipeStarting(object sender, SwipeStartingEventArgs e)
    {
        if (e.DataItem is not IContentCardViewModel card)
        {
            throw new ArgumentException("DataItem must be a IContentCardViewModel", "e.DataItem");
        }

        card.Extras.TryGetValue("AllowDelete", out string allowDeleteString);

        // A value of "False" cancels the swipe. A value of "true" or no value allows it, unless
        // the card is not dismissable.
        if ((bool.TryParse(allowDeleteString, out isSwipeToDeleteEnabled) && !isSwipeToDeleteEnabled) || !card.IsDismissable)
        {
            e.Cancel = true;
        }
    }
}
