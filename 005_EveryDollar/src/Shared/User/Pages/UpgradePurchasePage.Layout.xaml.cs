/*
 * Builds the upgrade purchase page entirely in code rather than from markup. The page is marked
 * for analytics, shown as an iOS form sheet modal, and set to use the iOS safe area. Its content
 * is a single-cell Grid that stacks five layers: the purchase options list, then four full-page
 * overlays that all start hidden. Later children draw over earlier ones, so whichever overlay is
 * made visible covers the list.
 */
using System.Diagnostics.CodeAnalysis;
using Bugsnag;
using CommunityToolkit.Maui.Alerts;
using EveryDollar.Common;
using EveryDollar.Shared.Controls.Buttons;
using EveryDollar.Shared.User.Views;
using EveryDollar.Shared.User.ViewModels.Purchase;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Styles;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Lorrivik.Logging;
using Lorrivik.Mobile.InAppPurchase;
using Lorrivik.LorrivikPlus.Maui.Analytics;
using Syncfusion.Maui.ListView;
using IosPage = Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Page;
using UIModalPresentationStyle = Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.UIModalPresentationStyle;
using RdsColorExtension = Lorrivik.DesignSystem.Mobile.Extensions.Colors;
using RdsButtonStyleExtension = Lorrivik.DesignSystem.Mobile.Styles.Buttons;

namespace EveryDollar.Shared.User.Pages;

public partial class UpgradePurchasePage : ContentPage
{
    private UpgradePurchasePage UpgradePurchaseView;
    private SfListView PurchaseOptions;
    private Grid MissingSubscriptionView;
    private Grid LoadingIndicator;
    private Grid PurchaseLoadingIndicator;
    private Grid AlreadyPurchasedView;


    /// <summary>
    /// MemberNotNull tells the compiler that every listed field is assigned once this method
    /// returns, so the constructor needs no null checks.
    /// </summary>
    [MemberNotNull(nameof(UpgradePurchaseView), nameof(PurchaseOptions), nameof(MissingSubscriptionView),
        nameof(LoadingIndicator), nameof(PurchaseLoadingIndicator), nameof(AlreadyPurchasedView))]
    private void InitializeComponent()
    {
        UpgradePurchaseView = this;

        SetValue(PageAnalytics.CategoryProperty, "Upgrade");
        SetValue(PageAnalytics.ScreenNameProperty, "UpgradePurchase");
        SetValue(IosPage.ModalPresentationStyleProperty, UIModalPresentationStyle.FormSheet);
        SetValue(IosPage.UseSafeAreaProperty, true);
        BackgroundColor = GetRdsColor(RdsColors.BackgroundPrimary);
        NavigationPage.SetHasNavigationBar(this, false);
        Shell.SetPresentationMode(this, PresentationMode.Modal);

        var headerView = new UpgradeHeaderView();
        Grid.SetRow(headerView, 0);
        headerView.SetBinding(UpgradeHeaderView.HasTrialProperty, nameof(IUpgradeViewModel.TrialAvailable));

        PurchaseOptions = new SfListView
        {
            Margin = new Thickness(20),
            AutoFitMode = AutoFitMode.Height,
            ScrollBarVisibility = ScrollBarVisibility.Never,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand,
            HeaderTemplate = new DataTemplate(CreatePurchaseOptionsHeader),
            SelectedItemTemplate = new DataTemplate(CreateSelectedPurchaseOption),
            ItemTemplate = new DataTemplate(CreatePurchaseOption),
            FooterTemplate = new DataTemplate(CreatePurchaseOptionsFooter)
        };
        Grid.SetRow(PurchaseOptions, 1);
        PurchaseOptions.SetBinding(SfListView.ItemsSourceProperty, nameof(IUpgradeViewModel.PurchaseOptionViewModels));

        var optionsGrid = new Grid
        {
            RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Star) },
            Children = { headerView, PurchaseOptions }
        };

        var closeMissingButton = new CloseModalButton();
        closeMissingButton.SetValue(CloseModalButton.AndroidColorProperty, GetRdsColor(RdsColors.IconPrimary));

        var missingSubscription = new MissingSubscription();
        Grid.SetRow(missingSubscription, 1);

        var seeUpgradeOptionsButton = new LorrivikButton
        {
            AutomationId = "SubscribeNowButton",
            Style = GetRdsButtonStyle(RdsButtons.Primary)
        };
        Grid.SetRow(seeUpgradeOptionsButton, 2);
        seeUpgradeOptionsButton.SetBinding(Button.CommandProperty, new Binding("LoadDefaultSubscriptionsCommand", source: this));
        seeUpgradeOptionsButton.SetValue(Button.TextProperty, "See Upgrade Options");

        MissingSubscriptionView = new Grid
        {
            Padding = new Thickness(16, 24, 16, 24),
            BackgroundColor = GetRdsColor(RdsColors.BackgroundPrimary),
            IsVisible = false,
            RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Star), new RowDefinition(GridLength.Auto) },
            Children = { closeMissingButton, missingSubscription, seeUpgradeOptionsButton }
        };

        LoadingIndicator = new Grid
        {
            BackgroundColor = GetRdsColor(RdsColors.BackgroundOverlay),
            IsVisible = false,
            Children =
            {
                new ActivityIndicator
                {
                    IsRunning = true,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    Color = GetRdsColor(RdsColors.BrandPrimary)
                }
            }
        };

        PurchaseLoadingIndicator = new Grid
        {
            IsVisible = false,
            Children =
            {
                new BoxView
                {
                    BackgroundColor = GetRdsColor(RdsColors.BackgroundOverlay),
                    Opacity = 0.5
                },
                new ActivityIndicator
                {
                    IsRunning = true,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    Color = GetRdsColor(RdsColors.BrandPrimary)
                }
            }
        };

        var closeAlreadyPurchasedButton = new CloseModalButton();
        closeAlreadyPurchasedButton.SetValue(CloseModalButton.AndroidColorProperty, GetRdsColor(RdsColors.IconPrimary));

        var alreadyPremium = new AlreadyPremium();
        Grid.SetRow(alreadyPremium, 1);

        var backToBudgetButton = new LorrivikButton
        {
            AutomationId = "BackToBudgetButton",
            Style = GetRdsButtonStyle(RdsButtons.Primary)
        };
        Grid.SetRow(backToBudgetButton, 2);
        backToBudgetButton.SetBinding(Button.CommandProperty, new Binding("GoToBudgetCommand", source: this));
        backToBudgetButton.SetValue(Button.TextProperty, "Go to My Budget");

        AlreadyPurchasedView = new Grid
        {
            Padding = new Thickness(16, 24, 16, 24),
            BackgroundColor = GetRdsColor(RdsColors.BackgroundPrimary),
            IsVisible = false,
            RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Star), new RowDefinition(GridLength.Auto) },
            Children = { closeAlreadyPurchasedButton, alreadyPremium, backToBudgetButton }
        };

        Content = new Grid
        {
            Children =
            {
                optionsGrid,
                MissingSubscriptionView,
                LoadingIndicator,
                PurchaseLoadingIndicator,
                AlreadyPurchasedView
            }
        };
    }

    /// <summary>
    /// Resolves a design-system color in code by calling the markup extension's ProvideValue
    /// directly, passing no service provider.
    /// </summary>
    private static Color GetRdsColor(RdsColors color) =>
        ((IMarkupExtension<Color>)new RdsColorExtension { Color = color }).ProvideValue(null!);

    private static Style GetRdsButtonStyle(RdsButtons style) =>
        ((IMarkupExtension<Style>)new RdsButtonStyleExtension { Style = style }).ProvideValue(null!);
}
