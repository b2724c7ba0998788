/*
 * Builds the budget page's visual tree in code: a two-row grid with the month selector above and,
 * stacked in the lower row in child order, the budget list with its loading cover, the coin drawer
 * controls, the create-budget view, the picker overlay, the undo banner and the suggestion drop
 * zone. All fields are created first because some behaviors take sibling fields as values.
 */
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Maui.Converters;
using CommunityToolkit.Maui.Views;
using EveryDollar.Domains.Budget.Behaviors;
using EveryDollar.Domains.Budget.Services;
using EveryDollar.Domains.Budget.ViewModels.Budget;
using EveryDollar.Domains.Budget.Views.Budget;
using EveryDollar.Domains.Transactions.ViewModels;
using EveryDollar.Shared.Behaviors;
using EveryDollar.Shared.Controls;
using EveryDollar.Shared.Controls.DragAndDrop;
using EveryDollar.Shared.Extensions;
using EveryDollar.Shared.Transactions;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.Xaml;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Lorrivik.LorrivikPlus.Maui.Analytics;
using Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors;
using RdsColorExtension = Lorrivik.DesignSystem.Mobile.Extensions.Colors;

namespace EveryDollar.Domains.Budget.Pages;

public partial class BudgetPage : ContentPage
{
    private BudgetPage BudgetPageContext;
    private Grid BudgetContentGrid;
    private Grid BudgetContainer;
    private BudgetItemsRefreshView RefreshView;
    private CoinDrawerCollectionView CoinDrawer;
    private UndoCoin UndoCoin;
    private LorrivikCard DrawerCloseButton;
    private LorrivikCard BlueCoin;
    private LorrivikCard CheckmarkOfAffirmation;
    private Grid BudgetOverlayContainer;
    private BoxView BudgetOverlay;
    private BudgetPickerContentView BudgetPickerContainer;
    private UndoBannerView UndoBanner;
    private SuggestedItemView SuggestedItemDropZone;

    /// <summary>
    /// MemberNotNull tells the compiler that each listed field is assigned here, so a constructor
    /// calling this needs no null checks on them.
    /// </summary>
    [MemberNotNull(nameof(BudgetPageContext), nameof(BudgetContentGrid), nameof(BudgetContainer), nameof(RefreshView),
        nameof(CoinDrawer), nameof(UndoCoin), nameof(DrawerCloseButton), nameof(BlueCoin), nameof(CheckmarkOfAffirmation),
        nameof(BudgetOverlayContainer), nameof(BudgetOverlay), nameof(BudgetPickerContainer), nameof(UndoBanner),
        nameof(SuggestedItemDropZone))]
    private void InitializeComponent()
    {
        BudgetPageContext = this;
        BudgetContentGrid = new Grid();
        BudgetContainer = new Grid();
        RefreshView = new BudgetItemsRefreshView();
        CoinDrawer = new CoinDrawerCollectionView();
        UndoCoin = new UndoCoin();
        DrawerCloseButton = new LorrivikCard();
        BlueCoin = new LorrivikCard();
        CheckmarkOfAffirmation = new LorrivikCard();
        BudgetOverlayContainer = new Grid();
        BudgetOverlay = new BoxView();
        BudgetPickerContainer = new BudgetPickerContentView();
        UndoBanner = new UndoBannerView();
        SuggestedItemDropZone = new SuggestedItemView();

        SetValue(PageAnalytics.CategoryProperty, "General");
        SetValue(PageAnalytics.ScreenNameProperty, "Budget");
        SetValue(Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, false);
        AutomationId = "BudgetPage";
        BackgroundColor = GetRdsColor(RdsColors.Green700);
        HideSoftInputOnTapped = true;
        Shell.SetNavBarIsVisible(this, false);

        BudgetContentGrid.IgnoreSafeArea = true;
        BudgetContentGrid.RowDefinitions = new RowDefinitionCollection(
            new RowDefinition(GridLength.Auto),
            new RowDefinition(GridLength.Star));
        BudgetContentGrid.RowSpacing = 0;

        // Month selector
        var selectedBudgetMonthGrid = new SelectedBudgetMonthGrid
        {
            Padding = new Thickness(16, 4)
        };
        Grid.SetRow(selectedBudgetMonthGrid, 0);
        var selectedBudgetMonthBehavior = new SelectedBudgetMonthBehavior();
        selectedBudgetMonthBehavior.SetValue(SelectedBudgetMonthBehavior.BudgetOverlayProperty, BudgetOverlay);
        selectedBudgetMonthBehavior.SetValue(SelectedBudgetMonthBehavior.BudgetOverlayContainerProperty, BudgetOverlayContainer);
        selectedBudgetMonthBehavior.SetValue(SelectedBudgetMonthBehavior.BudgetPickerContainerProperty, BudgetPickerContainer);
        selectedBudgetMonthGrid.Behaviors.Add(selectedBudgetMonthBehavior);
        BudgetContentGrid.Children.Add(selectedBudgetMonthGrid);

        // Budget content
        Grid.SetRow(BudgetContainer, 1);
        BudgetContainer.BackgroundColor = GetRdsColor(RdsColors.Grey100);
        BudgetContainer.IgnoreSafeArea = true;
        BudgetContainer.RowDefinitions = new RowDefinitionCollection(
            new RowDefinition(GridLength.Auto),
            new RowDefinition(GridLength.Auto),
            new RowDefinition(GridLength.Star));
        BudgetContainer.RowSpacing = 0;

        var stateSelectorGrid = new StateSelectorGrid
        {
            BackgroundColor = GetRdsColor(RdsColors.Green700),
            VerticalOptions = LayoutOptions.Start
        };
        Grid.SetRow(stateSelectorGrid, 0);
        BudgetContainer.Children.Add(stateSelectorGrid);

        var summaryLabelContentView = new SummaryLabelContentView
        {
            Padding = new Thickness(0, 14),
            BackgroundColor = GetRdsColor(RdsColors.White)
        };
        Grid.SetRow(summaryLabelContentView, 1);
        summaryLabelContentView.SetBinding(BindingContextProperty, new Binding("SelectedBudget"));
        BudgetContainer.Children.Add(summaryLabelContentView);

        Grid.SetRow(RefreshView, 2);
        RefreshView.Margin = new Thickness(16, 0);
        BudgetContainer.Children.Add(RefreshView);

        var loadingGrid = new Grid
        {
            Margin = new Thickness(0, 199, 0, 0)
        };
        Grid.SetRow(loadingGrid, 2);
        loadingGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("SelectedBudget.IsLoaded", converter: new InvertedBoolConverter()));
        loadingGrid.Children.Add(new BoxView
        {
            Opacity = 0.5,
            Color = GetRdsColor(RdsColors.Grey100)
        });
        loadingGrid.Children.Add(new ActivityIndicator
        {
            IsRunning = true,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            Color = GetRdsColor(RdsColors.Grey500)
        });
        BudgetContainer.Children.Add(loadingGrid);
        BudgetContentGrid.Children.Add(BudgetContainer);

        // Unallocated transactions drawer
        Grid.SetRow(CoinDrawer, 1);
        CoinDrawer.HeightRequest = 170;
        CoinDrawer.BackgroundColor = Microsoft.Maui.Graphics.Colors.Transparent;
        CoinDrawer.SetBinding(BindingContextProperty, new Binding("CoinDrawerViewModel", source: this));
        CoinDrawer.HorizontalScrollBarVisibility = ScrollBarVisibility.Never;
        CoinDrawer.ItemSizingStrategy = ItemSizingStrategy.MeasureFirstItem;
        CoinDrawer.SetBinding(ItemsView.ItemsSourceProperty, new Binding("UnallocatedTransactions"));
        CoinDrawer.VerticalOptions = LayoutOptions.End;
        CoinDrawer.ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Horizontal)
        {
            SnapPointsType = SnapPointsType.None
        };
        CoinDrawer.ItemTemplate = new DataTemplate(new CoinTemplateLoader(this).LoadDataTemplate);
        var coinDrawerVisibilityBehavior = new CoinDrawerVisibilityBehavior();
        coinDrawerVisibilityBehavior.SetBinding(VisibilityBehaviorBase.IsAnimationEnabledProperty, new Binding("IsAnimationEnabled"));
        coinDrawerVisibilityBehavior.SetBinding(VisibilityBehaviorBase.IsVisibleProperty, new Binding("IsCoinDrawerVisible"));
        CoinDrawer.Behaviors.Add(coinDrawerVisibilityBehavior);
        BudgetContentGrid.Children.Add(CoinDrawer);

        // Undo coin
        Grid.SetRow(UndoCoin, 1);
        UndoCoin.Margin = new Thickness(0, 0, 0, 82);
        UndoCoin.SetBinding(BindingContextProperty, new Binding("CoinDrawerViewModel", source: this));
        UndoCoin.OnUndoCoinEntered += StopAutoScrolling;
        UndoCoin.VerticalOptions = LayoutOptions.End;
        var undoCoinVisibilityBehavior = new UndoCoinVisibilityBehavior();
        undoCoinVisibilityBehavior.SetBinding(VisibilityBehaviorBase.IsAnimationEnabledProperty, new Binding("IsAnimationEnabled"));
        undoCoinVisibilityBehavior.SetBinding(VisibilityBehaviorBase.IsVisibleProperty, new Binding("IsUndoCoinVisible"));
        UndoCoin.Behaviors.Add(undoCoinVisibilityBehavior);
        BudgetContentGrid.Children.Add(UndoCoin);

        // Drawer close button
        Grid.SetRow(DrawerCloseButton, 1);
        DrawerCloseButton.Margin = new Thickness(0, 0, 0, 16);
        DrawerCloseButton.Padding = new Thickness(0);
        DrawerCloseButton.WidthRequest = 30;
        DrawerCloseButton.HeightRequest = 30;
        DrawerCloseButton.AutomationId = "UnallocatedTransactionsCloseButton";
        DrawerCloseButton.BackgroundColor = GetRdsColor(RdsColors.Grey600);
        DrawerCloseButton.SetBinding(BindingContextProperty, new Binding("CoinDrawerViewModel", source: this));
        DrawerCloseButton.HorizontalOptions = LayoutOptions.Center;
        DrawerCloseButton.VerticalOptions = LayoutOptions.End;
        DrawerCloseButton.StrokeShape = new Ellipse();
        var coinCloseButtonVisibilityBehavior = new CoinCloseButtonVisibilityBehavior();
        coinCloseButtonVisibilityBehavior.SetBinding(VisibilityBehaviorBase.IsAnimationEnabledProperty, new Binding("IsAnimationEnabled"));
        coinCloseButtonVisibilityBehavior.SetBinding(VisibilityBehaviorBase.IsVisibleProperty, new Binding("IsDrawerCloseButtonVisible"));
        DrawerCloseButton.Behaviors.Add(coinCloseButtonVisibilityBehavior);
        var closeDrawerTapBehavior = new TapGestureBehavior();
        closeDrawerTapBehavior.SetBinding(TapGestureBehavior.CommandProperty, new Binding("CloseDrawerCommand"));
        closeDrawerTapBehavior.SetValue(AnalyticsBehaviorBase<View>.ElementIdProperty, "CloseCoinDrawer");
        DrawerCloseButton.Behaviors.Add(closeDrawerTapBehavior);
        DrawerCloseButton.Content = new SvgImage
        {
            WidthRequest = 24,
            HeightRequest = 24,
            Source = ImageSource.FromFile("close"),
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center
        };
        BudgetContentGrid.Children.Add(DrawerCloseButton);

        // Blue coin with the unallocated transaction count
        Grid.SetRow(BlueCoin, 1);
        BlueCoin.Margin = new Thickness(0, 0, 0, 16);
        BlueCoin.Padding = new Thickness(0);
        BlueCoin.WidthRequest = 60;
        BlueCoin.HeightRequest = 60;
        BlueCoin.AutomationId = "UnallocatedTransactionsCoin";
        BlueCoin.BackgroundColor = GetRdsColor(RdsColors.Blue700);
        BlueCoin.SetBinding(BindingContextProperty, new Binding("CoinDrawerViewModel", source: this));
        BlueCoin.VerticalOptions = LayoutOptions.End;
        BlueCoin.StrokeShape = new Ellipse();
        var blueCoinVisibilityBehavior = new BlueCoinVisibilityBehavior();
        blueCoinVisibilityBehavior.SetBinding(VisibilityBehaviorBase.IsAnimationEnabledProperty, new Binding("IsAnimationEnabled"));
        blueCoinVisibilityBehavior.SetBinding(VisibilityBehaviorBase.IsVisibleProperty, new Binding("IsBlueCoinVisible"));
        BlueCoin.Behaviors.Add(blueCoinVisibilityBehavior);
        var openDrawerTapBehavior = new TapGestureBehavior();
        openDrawerTapBehavior.SetBinding(TapGestureBehavior.CommandProperty, new Binding("OpenDrawerCommand"));
        openDrawerTapBehavior.SetValue(AnalyticsBehaviorBase<View>.ElementIdProperty, "OpenCoinDrawer");
        BlueCoin.Behaviors.Add(openDrawerTapBehavior);
        var unallocatedCountLabel = new Label
        {
            FontFamily = (string)ProvideRdsValue(new FontFamily { RdsFontFamily = RdsFontFamily.Gibson_Regular }),
            FontSize = (double)ProvideRdsValue(new FontSize { RdsFontSize = RdsFontSize.Size600 }),
            HorizontalTextAlignment = TextAlignment.Center,
            LineBreakMode = LineBreakMode.NoWrap,
            LineHeight = (double)ProvideRdsValue(new LineHeight { RdsLineHeight = RdsLineHeight.Tight }),
            TextColor = GetRdsColor(RdsColors.White),
            VerticalTextAlignment = TextAlignment.Center
        };
        unallocatedCountLabel.SetBinding(Label.TextProperty, new Binding("UnallocatedTransactionCount"));
        BlueCoin.Content = unallocatedCountLabel;
        BudgetContentGrid.Children.Add(BlueCoin);

        // Checkmark of affirmation
        Grid.SetRow(CheckmarkOfAffirmation, 1);
        CheckmarkOfAffirmation.Margin = new Thickness(0, 0, 0, 16);
        CheckmarkOfAffirmation.Padding = new Thickness(0);
        CheckmarkOfAffirmation.WidthRequest = 60;
        CheckmarkOfAffirmation.HeightRequest = 60;
        CheckmarkOfAffirmation.AutomationId = "CheckmarkOfAffirmation";
        CheckmarkOfAffirmation.BackgroundColor = GetRdsColor(RdsColors.Green700);
        CheckmarkOfAffirmation.SetBinding(BindingContextProperty, new Binding("CoinDrawerViewModel", source: this));
        CheckmarkOfAffirmation.IsVisible = false;
        CheckmarkOfAffirmation.Opacity = 0.25;
        CheckmarkOfAffirmation.Scale = 0.5;
        CheckmarkOfAffirmation.HorizontalOptions = LayoutOptions.Center;
        CheckmarkOfAffirmation.VerticalOptions = LayoutOptions.End;
        CheckmarkOfAffirmation.StrokeShape = new Ellipse();
        var checkmarkVisibilityBehavior = new CheckmarkOfAffirmationVisibilityBehavior();
        checkmarkVisibilityBehavior.SetBinding(VisibilityBehaviorBase.IsAnimationEnabledProperty, new Binding("IsAnimationEnabled"));
        checkmarkVisibilityBehavior.SetBinding(VisibilityBehaviorBase.IsVisibleProperty, new Binding("IsCheckmarkOfAffirmationVisible"));
        checkmarkVisibilityBehavior.SetValue(CheckmarkOfAffirmationVisibilityBehavior.UndoCoinProperty, UndoCoin);
        CheckmarkOfAffirmation.Behaviors.Add(checkmarkVisibilityBehavior);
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
        var createBudgetContentView = new CreateBudgetContentView
        {
            VerticalOptions = LayoutOptions.Fill
        };
        Grid.SetRow(createBudgetContentView, 1);
        var upgradeFlowDisabledTrigger = new DataTrigger(typeof(CreateBudgetContentView))
        {
            Binding = new Binding("IsUpgradeFlowEnabled", source: this),
            Value = "false"
        };
        upgradeFlowDisabledTrigger.Setters.Add(new Setter
        {
            Property = View.MarginProperty,
            Value = new Thickness(0, 8, 0, 0)
        });
        createBudgetContentView.Triggers.Add(upgradeFlowDisabledTrigger);
        BudgetContentGrid.Children.Add(createBudgetContentView);

        // Budget picker overlay
        Grid.SetRow(BudgetOverlayContainer, 1);
        BudgetOverlayContainer.IgnoreSafeArea = true;
        BudgetOverlayContainer.IsVisible = false;
        BudgetOverlay.Opacity = 0.5;
        BudgetOverlay.Color = GetRdsColor(RdsColors.Grey900);
        BudgetOverlayContainer.Children.Add(BudgetOverlay);
        BudgetContentGrid.Children.Add(BudgetOverlayContainer);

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
        var suggestionVisibilityBehavior = new TransactionSuggestionVisibilityBehavior();
        suggestionVisibilityBehavior.SetBinding(VisibilityBehaviorBase.IsVisibleProperty, new Binding("IsVisible"));
        SuggestedItemDropZone.Behaviors.Add(suggestionVisibilityBehavior);
        BudgetContentGrid.Children.Add(SuggestedItemDropZone);

        Content = BudgetContentGrid;
    }

    private static Color GetRdsColor(RdsColors color)
    {
        // Evaluates the Rds markup extension outside XAML, passing null for the service provider,
        // to get a plain Color.
        return ((IMarkupExtension<Color>)new RdsColorExtension { Color = color }).ProvideValue(null!);
    }

    private static object ProvideRdsValue(IMarkupExtension extension)
    {
        // Callers cast the returned object to the type the extension yields, such as string for
        // FontFamily and double for FontSize.
        return extension.ProvideValue(null!);
    }
}
