/*
 * Builds the page in code. A scrolling offer column is the root grid's first child, and the four
 * hidden grids share its cell after it, so any grid the page makes visible covers the offer.
 */
using EveryDollar.Shared.User.ViewModels.Purchase;
using EveryDollar.Shared.User.Views;
using Syncfusion.Maui.ListView;

namespace EveryDollar.Shared.User.Pages;

/// <summary>
/// The page's layout (it has no XAML): header, best-value badge, plan buttons, price text, the
/// upgrade button and the premium features; over it the missing-plans, already-premium and
/// loading views the code shows and hides.
/// </summary>
public partial class UpgradeTestPurchasePage
{
    private SfListView PurchaseOptions;
    private Grid MissingSubscriptionView;
    private Grid AlreadyPurchasedView;
    private Grid LoadingIndicator;
    private Grid PurchaseLoadingIndicator;

    private void InitializeComponent()
    {
        Shell.SetPresentationMode(this, PresentationMode.Modal);

        var headerView = new UpgradeHeaderView();
        headerView.SetBinding(UpgradeHeaderView.HasTrialProperty, nameof(IUpgradeViewModel.TrialAvailable));

        PurchaseOptions = new SfListView
        {
            AutoFitMode = AutoFitMode.Height,
            ItemTemplate = new DataTemplate(LoadPurchaseOptionTemplate),
        };
        PurchaseOptions.SetBinding(SfListView.ItemsSourceProperty, nameof(IUpgradeViewModel.PurchaseOptionTestViewModels));
        PurchaseOptions.SelectionChanged += OnSelectedItemChanged;

        var priceText = new Label { HorizontalTextAlignment = TextAlignment.Center };
        priceText.SetBinding(Label.TextProperty, new Binding(nameof(SelectedPriceText), source: this));
        var priceSubText = new Label { HorizontalTextAlignment = TextAlignment.Center, FontSize = 12 };
        priceSubText.SetBinding(Label.TextProperty, new Binding(nameof(SelectedPriceSubText), source: this));
        var upgradeButton = new Button { AutomationId = "UpgradeButton", Text = "Continue", Command = UpgradeCommand };

        var offer = new ScrollView
        {
            Content = new VerticalStackLayout
            {
                Padding = new Thickness(16),
                Children = { headerView, (View)LoadBestValueTemplate(), PurchaseOptions, priceText, priceSubText, upgradeButton, (View)LoadPremiumFeaturesTemplate() }
            }
        };

        MissingSubscriptionView = new Grid
        {
            IsVisible = false,
            Padding = new Thickness(16, 24),
            Children = { new VerticalStackLayout { Children = { new MissingSubscription(), new Button { Text = "See Upgrade Options", Command = LoadDefaultSubscriptionsCommand } } } }
        };
        AlreadyPurchasedView = new Grid
        {
            IsVisible = false,
            Padding = new Thickness(16, 24),
            Children = { new VerticalStackLayout { Children = { new AlreadyPremium(), new Button { Text = "Back to Budget", Command = GoToBudgetCommand } } } }
        };
        LoadingIndicator = new Grid { IsVisible = false, Children = { new ActivityIndicator { IsRunning = true } } };
        PurchaseLoadingIndicator = new Grid { IsVisible = false, Children = { new ActivityIndicator { IsRunning = true } } };

        Content = new Grid { Children = { offer, MissingSubscriptionView, AlreadyPurchasedView, LoadingIndicator, PurchaseLoadingIndicator } };
    }
}
