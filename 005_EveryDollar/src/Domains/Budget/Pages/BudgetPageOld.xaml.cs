/*
 * Builds the budget page's visual tree in code. It creates the named controls, registers each in
 * the page's name scope, and arranges them in a two-row grid. The second row stacks the budget
 * list, coin drawer, coin buttons, overlay, picker and suggestion drop zone, and children added
 * later draw over earlier ones. Coin control visibility comes from behaviors bound to view-model
 * flags, and the coin controls and drop zone bind to view models read from the page itself.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Maui.Converters;
using EveryDollar.Domains.Budget.Behaviors;
using EveryDollar.Domains.Budget.Views.Budget;
using EveryDollar.Shared.Behaviors;
using EveryDollar.Shared.Controls;
using EveryDollar.Shared.Controls.DragAndDrop;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Lorrivik.LorrivikPlus.Maui.Analytics;
using Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors;
using iOSPage = Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Page;
using RdsColorExtension = Lorrivik.DesignSystem.Mobile.Extensions.Colors;
using RdsFontFamilyExtension = Lorrivik.DesignSystem.Mobile.Extensions.FontFamily;
using RdsFontSizeExtension = Lorrivik.DesignSystem.Mobile.Extensions.FontSize;
using RdsLineHeightExtension = Lorrivik.DesignSystem.Mobile.Extensions.LineHeight;
using RdsColors = Lorrivik.DesignSystem.Mobile.Symbols.RdsColors;
using RdsFontFamily = Lorrivik.DesignSystem.Mobile.Symbols.RdsFontFamily;
using RdsFontSize = Lorrivik.DesignSystem.Mobile.Symbols.RdsFontSize;
using RdsLineHeight = Lorrivik.DesignSystem.Mobile.Symbols.RdsLineHeight;


namespace EveryDollar.Domains.Budget.Pages;

public partial class BudgetPageOld : ContentPage, IBudgetPageOld, IDisposable
{
    /// <summary>
    /// MemberNotNull lets callers treat every listed field as non-null once this returns. All
    /// fields are created before any wiring because behaviors hold references to them, such as the
    /// overlay, container and picker given to the month selector.
    /// </summary>
    [MemberNotNull(nameof(BudgetPageContext), nameof(BudgetContentGrid), nameof(BudgetContainer),
        nameof(RefreshView), nameof(CoinDrawer), nameof(UndoCoin), nameof(DrawerCloseButton),
        nameof(BlueCoin), nameof(CheckmarkOfAffirmation), nameof(BudgetOverlayContainer),
        nameof(BudgetOverlay), nameof(BudgetPickerContainer), nameof(UndoBanner), nameof(SuggestedItemDropZone))]
    private void InitializeComponent()
    {
        var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
        NameScope.SetNameScope(this, nameScope);

        void AddToNameScope(string name, Element element)
        {
            nameScope.RegisterName(name, element);
            element.StyleId ??= name;
        }

        Color RdsColor(RdsColors color) =>
            ((IMarkupExtension<Color>)new RdsColorExtension { Color = color }).ProvideValue(null!);

        BudgetPageContext = this;
        BudgetContentGrid = new Grid();
        BudgetContainer = new Grid();
        RefreshView = new BudgetItemsRefreshViewOld();
        CoinDrawer = new CoinDrawerCollectionView();
        UndoCoin = new EveryDollar.Shared.Controls.DragAndDrop.UndoCoin();
        DrawerCloseButton = new LorrivikCard();
        BlueCoin = new LorrivikCard();
        CheckmarkOfAffirmation = new LorrivikCard();
        BudgetOverlayContainer = new Grid();
        BudgetOverlay = new BoxView();
        BudgetPickerContainer = new BudgetPickerContentView();
        UndoBanner = new UndoBannerView();
        SuggestedItemDropZone = new SuggestedItemView();

        AddToNameScope("BudgetPageContext", this);
        AddToNameScope("BudgetContentGrid", BudgetContentGrid);
        AddToNameScope("BudgetContainer", BudgetContainer);
        AddToNameScope("RefreshView", RefreshView);
        AddToNameScope("CoinDrawer", CoinDrawer);
        AddToNameScope("UndoCoin", UndoCoin);
        AddToNameScope("DrawerCloseButton", DrawerCloseButton);
        AddToNameScope("BlueCoin", BlueCoin);
        AddToNameScope("CheckmarkOfAffirmation", CheckmarkOfAffirmation);
        AddToNameScope("BudgetOverlayContainer", BudgetOverlayContainer);
        AddToNameScope("BudgetOverlay", BudgetOverlay);
        AddToNameScope("BudgetPickerContainer", BudgetPickerContainer);
        AddToNameScope("UndoBanner", UndoBanner);
        AddToNameScope("SuggestedItemDropZone", SuggestedItemDropZone);

        // Page
        AutomationId = "BudgetPage";
        SetValue(PageAnalytics.CategoryProperty, "General");
        SetValue(PageAnalytics.ScreenNameProperty, "Budget");
        SetValue(iOSPage.UseSafeAreaProperty, false);
        BackgroundColor = RdsColor(RdsColors.Green700);
        HideSoftInputOnTapped = true;
        Shell.SetNavBarIsVisible(this, false);

        BudgetContentGrid.IgnoreSafeArea = true;
        BudgetContentGrid.RowDefinitions = new RowDefinitionCollection(
            new RowDefinition(GridLength.Auto),
            new RowDefinition(GridLength.Star));
        BudgetContentGrid.RowSpacing = 0;

        // Month selector
        var selectedMonthBehavior = new SelectedBudgetMonthBehavior();
        selectedMonthBehavior.SetValue(SelectedBudgetMonthBehavior.BudgetOverlayProperty, BudgetOverlay);
        selectedMonthBehavior.SetValue(SelectedBudgetMonthBehavior.BudgetOverlayContainerProperty, BudgetOverlayContainer);
        selectedMonthBehavior.SetValue(SelectedBudgetMonthBehavior.BudgetPickerContainerProperty, BudgetPickerContainer);

        var selectedMonthGrid = new SelectedBudgetMonthGrid
        {
            Padding = new Thickness(16, 4)
        };
        Grid.SetRow(selectedMonthGrid, 0);
        selectedMonthGrid.Behaviors.Add(selectedMonthBehavior);
        BudgetContentGrid.Children.Add(selectedMonthGrid);

        // Budget container
        Grid.SetRow(BudgetContainer, 1);
        BudgetContainer.BackgroundColor = RdsColor(RdsColors.Grey100);
        BudgetContainer.IgnoreSafeArea = true;
        BudgetContainer.RowDefinitions = new RowDefinitionCollection(
            new RowDefinition(GridLength.Auto),
            new RowDefinition(GridLength.Auto),
            new RowDefinition(GridLength.Star));
        BudgetContainer.RowSpacing = 0;

        var stateSelector = new StateSelectorGrid
        {
            BackgroundColor = RdsColor(RdsColors.Green700),
            VerticalOptions = LayoutOptions.Start
        };
        Grid.SetRow(stateSelector, 0);
        BudgetContainer.Children.Add(stateSelector);

        var summaryLabel = new SummaryLabelContentView
        {
            Padding = new Thickness(0, 14),
            BackgroundColor = RdsColor(RdsColors.White)
        };
        Grid.SetRow(summaryLabel, 1);
        summaryLabel.SetBinding(BindingContextProperty, "SelectedBudget");
        BudgetContainer.Children.Add(summaryLabel);

        Grid.SetRow(RefreshView, 2);
        RefreshView.Margin = new Thickness(16, 0);
        BudgetContainer.Children.Add(RefreshView);

        var loadingGrid = new Grid
        {
            Margin = new Thickness(0, 199, 0, 0)
        };
        Grid.SetRow(loadingGrid, 2);
        loadingGrid.SetBinding(IsVisibleProperty, new Binding("SelectedBudget.IsLoaded", converter: new InvertedBoolConverter()));

        var loadingBackground = new BoxView
        {
            Opacity = 0.5,
            Color = RdsColor(RdsColors.Grey100)
        };
        loadingGrid.Children.Add(loadingBackground);

        var loadingIndicator = new ActivityIndicator
        {
            IsRunning = true,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            Color = RdsColor(RdsColors.Grey500)
        };
        loadingGrid.Children.Add(loadingIndicator);

        BudgetContainer.Children.Add(loadingGrid);
        BudgetContentGrid.Children.Add(BudgetContainer);

        // Coin drawer
        Grid.SetRow(CoinDrawer, 1);
        CoinDrawer.HeightRequest = 170;
        CoinDrawer.BackgroundColor = Colors.Transparent;
        CoinDrawer.SetBinding(BindingContextProperty, new Binding("CoinDrawerViewModel", source: this));
        CoinDrawer.HorizontalScrollBarVisibility = ScrollBarVisibility.Never;
        CoinDrawer.ItemSizingStrategy = ItemSizingStrategy.MeasureFirstItem;
        CoinDrawer.SetBinding(ItemsView.ItemsSourceProperty, "UnallocatedTransactions");
        CoinDrawer.VerticalOptions = LayoutOptions.End;
        CoinDrawer.ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Horizontal)
        {
            SnapPointsType = SnapPointsType.None
        };
        CoinDrawer.ItemTemplate = TransactionCoinTemplate;

        var coinDrawerVisibility = new CoinDrawerVisibilityBehavior();
        coinDrawerVisibility.SetBinding(VisibilityBehaviorBase.IsAnimationEnabledProperty, "IsAnimationEnabled");
        coinDrawerVisibility.SetBinding(VisibilityBehaviorBase.IsVisibleProperty, "IsCoinDrawerVisible");
        CoinDrawer.Behaviors.Add(coinDrawerVisibility);
        BudgetContentGrid.Children.Add(CoinDrawer);

        // Undo coin
        Grid.SetRow(UndoCoin, 1);
        UndoCoin.Margin = new Thickness(0, 0, 0, 82);
        UndoCoin.SetBinding(BindingContextProperty, new Binding("CoinDrawerViewModel", source: this));
        UndoCoin.OnUndoCoinEntered += StopAutoScrolling;
        UndoCoin.VerticalOptions = LayoutOptions.End;

        var undoCoinVisibility = new UndoCoinVisibilityBehavior();
        undoCoinVisibility.SetBinding(VisibilityBehaviorBase.IsAnimationEnabledProperty, "IsAnimationEnabled");
        undoCoinVisibility.SetBinding(VisibilityBehaviorBase.IsVisibleProperty, "IsUndoCoinVisible");
        UndoCoin.Behaviors.Add(undoCoinVisibility);
        BudgetContentGrid.Children.Add(UndoCoin);

        // Drawer close button
        Grid.SetRow(DrawerCloseButton, 1);
        DrawerCloseButton.Margin = new Thickness(0, 0, 0, 16);
        DrawerCloseButton.Padding = new Thickness(0);
        DrawerCloseButton.WidthRequest = 30;
        DrawerCloseButton.HeightRequest = 30;
        DrawerCloseButton.AutomationId = "UnallocatedTransactionsCloseButton";
        DrawerCloseButton.BackgroundColor = RdsColor(RdsColors.Grey600);
        DrawerCloseButton.SetBinding(BindingContextProperty, new Binding("CoinDrawerViewModel", source: this));
        DrawerCloseButton.HorizontalOptions = LayoutOptions.Center;
        DrawerCloseButton.VerticalOptions = LayoutOptions.End;
        DrawerCloseButton.StrokeShape = new Ellipse();

        var closeButtonVisibility = new CoinCloseButtonVisibilityBehavior();
        closeButtonVisibility.SetBinding(VisibilityBehaviorBase.IsAnimationEnabledProperty, "IsAnimationEnabled");
        closeButtonVisibility.SetBinding(VisibilityBehaviorBase.IsVisibleProperty, "IsDrawerCloseButtonVisible");
        DrawerCloseButton.Behaviors.Add(closeButtonVisibility);

        var closeDrawerTap = new TapGestureBehavior();
        closeDrawerTap.SetBinding(TapGestureBehavior.CommandProperty, "CloseDrawerCommand");
        closeDrawerTap.SetValue(AnalyticsBehaviorBase<View>.ElementIdProperty, "CloseCoinDrawer");
        DrawerCloseButton.Behaviors.Add(closeDrawerTap);

        DrawerCloseButton.Content = new SvgImage
        {
            WidthRequest = 24,
            HeightRequest = 24,
            Source = ImageSource.FromFile("close"),
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center
        };
        BudgetContentGrid.Children.Add(DrawerCloseButton);

        // Blue coin
        Grid.SetRow(BlueCoin, 1);
        BlueCoin.Margin = new Thickness(0, 0, 0, 16);
        BlueCoin.Padding = new Thickness(0);
        BlueCoin.WidthRequest = 60;
        BlueCoin.HeightRequest = 60;
        BlueCoin.AutomationId = "UnallocatedTransactionsCoin";
        BlueCoin.BackgroundColor = RdsColor(RdsColors.Blue700);
        BlueCoin.SetBinding(BindingContextProperty, new Binding("CoinDrawerViewModel", source: this));
        BlueCoin.VerticalOptions = LayoutOptions.End;
        BlueCoin.StrokeShape = new Ellipse();

        var blueCoinVisibility = new BlueCoinVisibilityBehavior();
        blueCoinVisibility.SetBinding(VisibilityBehaviorBase.IsAnimationEnabledProperty, "IsAnimationEnabled");
        blueCoinVisibility.SetBinding(VisibilityBehaviorBase.IsVisibleProperty, "IsBlueCoinVisible");
        BlueCoin.Behaviors.Add(blueCoinVisibility);

        var openDrawerTap = new TapGestureBehavior();
        openDrawerTap.SetBinding(TapGestureBehavior.CommandProperty, "OpenDrawerCommand");
        openDrawerTap.SetValue(AnalyticsBehaviorBase<View>.ElementIdProperty, "OpenCoinDrawer");
        BlueCoin.Behaviors.Add(openDrawerTap);

        var coinCountLabel = new Label();
        coinCountLabel.SetValue(Label.FontFamilyProperty,
            ((IMarkupExtension)new RdsFontFamilyExtension { RdsFontFamily = RdsFontFamily.Gibson_Regular }).ProvideValue(null!));
        coinCountLabel.SetValue(Label.FontSizeProperty,
            (double)((IMarkupExtension)new RdsFontSizeExtension { RdsFontSize = RdsFontSize.Size600 }).ProvideValue(null!));
        coinCountLabel.HorizontalTextAlignment = TextAlignment.Center;
        coinCountLabel.LineBreakMode = LineBreakMode.NoWrap;
        coinCountLabel.SetValue(Label.LineHeightProperty,
            (double)((IMarkupExtension)new RdsLineHeightExtension { RdsLineHeight = RdsLineHeight.Tight }).ProvideValue(null!));
        coinCountLabel.SetBinding(Label.TextProperty, "UnallocatedTransactionCount");
        coinCountLabel.TextColor = RdsColor(RdsColors.White);
        coinCountLabel.VerticalTextAlignment = TextAlignment.Center;
        BlueCoin.Content = coinCountLabel;
        BudgetContentGrid.Children.Add(BlueCoin);

        // Checkmark of affirmation
        Grid.SetRow(CheckmarkOfAffirmation, 1);
        CheckmarkOfAffirmation.Margin = new Thickness(0, 0, 0, 16);
        CheckmarkOfAffirmation.Padding = new Thickness(0);
        CheckmarkOfAffirmation.WidthRequest = 60;
        CheckmarkOfAffirmation.HeightRequest = 60;
        CheckmarkOfAffirmation.AutomationId = "CheckmarkOfAffirmation";
        CheckmarkOfAffirmation.BackgroundColor = RdsColor(RdsColors.Green700);
        CheckmarkOfAffirmation.SetBinding(BindingContextProperty, new Binding("CoinDrawerViewModel", source: this));
        CheckmarkOfAffirmation.IsVisible = false;
        CheckmarkOfAffirmation.Opacity = 0.25;
        CheckmarkOfAffirmation.Scale = 0.5;
        CheckmarkOfAffirmation.HorizontalOptions = LayoutOptions.Center;
        CheckmarkOfAffirmation.VerticalOptions = LayoutOptions.End;
        CheckmarkOfAffirmation.StrokeShape = new Ellipse();

        var checkmarkVisibility = new CheckmarkOfAffirmationVisibilityBehavior();
        checkmarkVisibility.SetBinding(VisibilityBehaviorBase.IsAnimationEnabledProperty, "IsAnimationEnabled");
        checkmarkVisibility.SetBinding(VisibilityBehaviorBase.IsVisibleProperty, "IsCheckmarkOfAffirmationVisible");
        checkmarkVisibility.SetValue(CheckmarkOfAffirmationVisibilityBehavior.UndoCoinProperty, UndoCoin);
        CheckmarkOfAffirmation.Behaviors.Add(checkmarkVisibility);

        CheckmarkOfAffirmation.Content = new SvgImage
        {
            WidthRequest = 24,
            HeightRequest = 24,
            Source = ImageSource.FromFile("check"),
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center
        };
        BudgetContentGrid.Children.Add(CheckmarkOfAffirmation);

        // Create budget
        var createBudget = new CreateBudgetContentView
        {
            VerticalOptions = LayoutOptions.Fill
        };
        Grid.SetRow(createBudget, 1);

        var upgradeFlowTrigger = new DataTrigger(typeof(CreateBudgetContentView))
        {
            Binding = new Binding("IsUpgradeFlowEnabled", source: this),
            Value = "false"
        };
        upgradeFlowTrigger.Setters.Add(new Setter
        {
            Property = View.MarginProperty,
            Value = new Thickness(0, 8, 0, 0)
        });
        createBudget.Triggers.Add(upgradeFlowTrigger);
        BudgetContentGrid.Children.Add(createBudget);

        // Budget overlay
        Grid.SetRow(BudgetOverlayContainer, 1);
        BudgetOverlayContainer.IgnoreSafeArea = true;
        BudgetOverlayContainer.IsVisible = false;

        BudgetOverlay.Opacity = 0.5;
        BudgetOverlay.Color = RdsColor(RdsColors.Grey900);
        BudgetOverlayContainer.Children.Add(BudgetOverlay);
        BudgetContentGrid.Children.Add(BudgetOverlayContainer);

        // Budget picker
        Grid.SetRow(BudgetPickerContainer, 1);
        BudgetPickerContainer.AnchorY = 0;
        BudgetPickerContainer.IsVisible = false;
        BudgetPickerContainer.VerticalOptions = LayoutOptions.Start;
        BudgetContentGrid.Children.Add(BudgetPickerContainer);

        // Undo banner
        Grid.SetRowSpan(UndoBanner, 2);
        UndoBanner.VerticalOptions = LayoutOptions.Start;
        BudgetContentGrid.Children.Add(UndoBanner);

        // Suggested item drop zone
        Grid.SetRow(SuggestedItemDropZone, 1);
        SuggestedItemDropZone.Margin = new Thickness(0, 0, -6, 220);
        SuggestedItemDropZone.SetBinding(BindingContextProperty, new Binding("SuggestionViewModel", source: this));
        SuggestedItemDropZone.IsVisible = true;
        SuggestedItemDropZone.HorizontalOptions = LayoutOptions.End;
        SuggestedItemDropZone.VerticalOptions = LayoutOptions.End;

        var suggestionVisibility = new TransactionSuggestionVisibilityBehavior();
        suggestionVisibility.SetBinding(VisibilityBehaviorBase.IsVisibleProperty, "IsVisible");
        SuggestedItemDropZone.Behaviors.Add(suggestionVisibility);
        BudgetContentGrid.Children.Add(SuggestedItemDropZone);

        Content = BudgetContentGrid;
    }
}
