#pragma warning disable
using CommunityToolkit.Maui.Converters;
using EveryDollar.Domains.BankConnect.Pages.Views;
using EveryDollar.Shared.Controls;
using EveryDollar.Shared.Controls.Navigation;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Lorrivik.LorrivikPlus.Maui.Analytics;
using Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors;
using iOSSpecific = Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;
using RdsExtensions = Lorrivik.DesignSystem.Mobile.Extensions;

namespace EveryDollar.Domains.BankConnect.Pages
{
    public partial class InstitutionSearchPage : ContentPage
    {
        [System.Diagnostics.CodeAnalysis.MemberNotNull(nameof(InstitutionSearchPageRef))]
        [System.Diagnostics.CodeAnalysis.MemberNotNull(nameof(LoadingIndicatorGrid))]
        private void InitializeComponent()
        {
            static Microsoft.Maui.Graphics.Color ColorOf(RdsColors color) =>
                ((IMarkupExtension<Microsoft.Maui.Graphics.Color>)new RdsExtensions.Colors { Color = color }).ProvideValue(null);

            static object FontFamilyOf(RdsFontFamily fontFamily) =>
                ((IMarkupExtension)new RdsExtensions.FontFamily { RdsFontFamily = fontFamily }).ProvideValue(null);

            static object FontSizeOf(RdsFontSize fontSize) =>
                ((IMarkupExtension)new RdsExtensions.FontSize { RdsFontSize = fontSize }).ProvideValue(null);

            static object LineHeightOf(RdsLineHeight lineHeight) =>
                ((IMarkupExtension)new RdsExtensions.LineHeight { RdsLineHeight = lineHeight }).ProvideValue(null);

            Microsoft.Maui.Controls.Internals.INameScope nameScope =
                Microsoft.Maui.Controls.Internals.NameScope.GetNameScope(this) ?? new Microsoft.Maui.Controls.Internals.NameScope();
            Microsoft.Maui.Controls.Internals.NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName("InstitutionSearchPageRef", this);
            if (StyleId == null)
                StyleId = "InstitutionSearchPageRef";

            var loadingIndicatorGrid = new Grid();
            nameScope.RegisterName("LoadingIndicatorGrid", loadingIndicatorGrid);
            if (loadingIndicatorGrid.StyleId == null)
                loadingIndicatorGrid.StyleId = "LoadingIndicatorGrid";

            InstitutionSearchPageRef = this;
            LoadingIndicatorGrid = loadingIndicatorGrid;

            SetValue(PageAnalytics.CategoryProperty, "Accounts");
            SetValue(PageAnalytics.ScreenNameProperty, ScreenName);
            SetValue(iOSSpecific.Page.ModalPresentationStyleProperty, iOSSpecific.UIModalPresentationStyle.FormSheet);
            BackgroundColor = ColorOf(RdsColors.SurfaceBase);
            HideSoftInputOnTapped = true;
            Shell.SetPresentationMode(this, PresentationMode.Modal);

            var rootGrid = new Grid();

            var contentGrid = new Grid();
            contentGrid.RowDefinitions = new RowDefinitionCollection(
                new RowDefinition(new GridLength(50)),
                new RowDefinition(new GridLength(72)),
                new RowDefinition(GridLength.Star));

            var navigation = new ModalNavigation();
            navigation.SetValue(ModalNavigation.TitleProperty, "Bank Search");
            Grid.SetRow(navigation, 0);
            navigation.HeightRequest = 50;
            navigation.AutomationId = "InstitutionSearchPageNavigation";
            navigation.BackgroundColor = ColorOf(RdsColors.Primary900);
            navigation.SetBinding(ModalNavigation.CancelCommandProperty, new Binding("CancelCommand", source: this));
            navigation.SetValue(ModalNavigation.IsSaveVisibleProperty, false);
            contentGrid.Children.Add(navigation);

            var searchBar = new ButtonSearchBar();
            Grid.SetRow(searchBar, 1);
            searchBar.Margin = new Thickness(8, 24);
            searchBar.HeightRequest = 48;
            searchBar.SetValue(iOSSpecific.SearchBar.SearchBarStyleProperty, iOSSpecific.UISearchBarStyle.Minimal);
            searchBar.AutomationId = "InstitutionSearchBar";
            searchBar.BackgroundColor = ColorOf(RdsColors.SurfaceBase);
            searchBar.Focused += OnInstitutionSearchFocused;
            searchBar.SetValue(SearchBar.FontFamilyProperty, FontFamilyOf(RdsFontFamily.Regular));
            searchBar.SetValue(SearchBar.FontSizeProperty, FontSizeOf(RdsFontSize.Medium));
            searchBar.SetValue(SearchBar.PlaceholderProperty, "Type bank name or URL");
            searchBar.SetValue(SearchBar.PlaceholderColorProperty, ColorOf(RdsColors.TextSecondary));
            searchBar.SearchButtonPressed += OnSearch;
            searchBar.SetBinding(SearchBar.TextProperty, "SearchText");
            searchBar.TextChanged += OnSearchTextChanged;
            searchBar.SetValue(SearchBar.TextColorProperty, ColorOf(RdsColors.Primary150));
            contentGrid.Children.Add(searchBar);

            var scrollView = new ScrollView();
            Grid.SetRow(scrollView, 2);

            var contentStack = new StackLayout();
            contentStack.SetBinding(View.MarginProperty, new Binding("KeyboardMargin", source: this));
            contentStack.Padding = new Thickness(16, 0, 16, 32);
            contentStack.Spacing = 16;

            var institutionsCard = new LorrivikCard();
            institutionsCard.SetValue(Border.PaddingProperty, new Thickness(16, 0));
            institutionsCard.BackgroundColor = ColorOf(RdsColors.Primary050);
            institutionsCard.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsEmpty", converter: new InvertedBoolConverter()));

            var institutionsStack = new StackLayout();
            institutionsStack.SetBinding(BindableLayout.ItemsSourceProperty, "InstitutionViewModels");
            institutionsStack.Spacing = 1;
            BindableLayout.SetItemTemplate(institutionsStack, new DataTemplate(CreateInstitutionResultView));
            institutionsCard.SetValue(Border.ContentProperty, institutionsStack);
            contentStack.Children.Add(institutionsCard);

            var tipBlock = new TipBlock();
            tipBlock.SetBinding(VisualElement.IsVisibleProperty, new Binding("SearchReturnedEmpty", converter: new InvertedBoolConverter()));

            var tipText = new FormattedString();
            var tipSpan = new Span();
            tipSpan.SetValue(Span.FontFamilyProperty, FontFamilyOf(RdsFontFamily.Regular));
            tipSpan.SetValue(Span.LineHeightProperty, LineHeightOf(RdsLineHeight.Medium));
            tipSpan.Text = "Tip: Can't find your bank? Try a search with your bank's website URL. ";
            tipText.Spans.Add(tipSpan);

            var helpSpan = new Span();
            helpSpan.SetValue(Span.FontFamilyProperty, FontFamilyOf(RdsFontFamily.Regular));
            helpSpan.SetValue(Span.LineHeightProperty, LineHeightOf(RdsLineHeight.Medium));
            helpSpan.Text = "Still need help?";
            helpSpan.TextColor = ColorOf(RdsColors.Primary500);
            tipText.Spans.Add(helpSpan);
            tipBlock.SetValue(TipBlock.TextProperty, tipText);

            var tipTapBehavior = new TapGestureBehavior();
            tipTapBehavior.SetBinding(TapGestureBehavior.CommandProperty, new Binding("BankHelpCenterTappedCommand", source: this));
            tipTapBehavior.SetValue(AnalyticsBehaviorBase<View>.ElementIdProperty, "BankSearchStillNeedHelp");
            tipBlock.Behaviors.Add(tipTapBehavior);
            contentStack.Children.Add(tipBlock);

            var emptyStateStack = new VerticalStackLayout();
            emptyStateStack.Margin = new Thickness(0, 16, 0, 0);
            emptyStateStack.SetBinding(VisualElement.IsVisibleProperty, "SearchReturnedEmpty");

            var bankImage = new SvgImage();
            bankImage.HeightRequest = 72;
            bankImage.SetValue(Image.SourceProperty, ImageSource.FromFile("bank_sketch"));
            emptyStateStack.Children.Add(bankImage);

            var emptyTitleLabel = new Label();
            emptyTitleLabel.Margin = new Thickness(0, 24, 0, 12);
            emptyTitleLabel.SetValue(Label.FontFamilyProperty, FontFamilyOf(RdsFontFamily.Bold));
            emptyTitleLabel.SetValue(Label.FontSizeProperty, FontSizeOf(RdsFontSize.Large));
            emptyTitleLabel.HorizontalTextAlignment = TextAlignment.Center;
            emptyTitleLabel.SetBinding(Label.TextProperty, "EmptySearchTitle");
            emptyTitleLabel.TextColor = ColorOf(RdsColors.Gray900);
            emptyStateStack.Children.Add(emptyTitleLabel);

            var urlHintLabel = new Label();
            urlHintLabel.SetValue(Label.FontFamilyProperty, FontFamilyOf(RdsFontFamily.Regular));
            urlHintLabel.SetValue(Label.FontSizeProperty, FontSizeOf(RdsFontSize.Medium));
            urlHintLabel.HorizontalTextAlignment = TextAlignment.Center;
            urlHintLabel.SetBinding(VisualElement.IsVisibleProperty, "SearchReturnedEmpty");
            urlHintLabel.Text = "Try searching with your bank's URL.";
            urlHintLabel.TextColor = ColorOf(RdsColors.Gray900);
            urlHintLabel.VerticalOptions = LayoutOptions.Center;
            emptyStateStack.Children.Add(urlHintLabel);

            var helpStack = new HorizontalStackLayout();
            helpStack.Margin = new Thickness(0, 8, 0, 0);
            helpStack.Spacing = 4;
            helpStack.HorizontalOptions = LayoutOptions.Center;

            var stillNeedHelpLabel = new Label();
            stillNeedHelpLabel.SetValue(Label.FontFamilyProperty, FontFamilyOf(RdsFontFamily.Regular));
            stillNeedHelpLabel.SetValue(Label.FontSizeProperty, FontSizeOf(RdsFontSize.Medium));
            stillNeedHelpLabel.SetBinding(VisualElement.IsVisibleProperty, "SearchReturnedEmpty");
            stillNeedHelpLabel.Text = "Still need help?";
            stillNeedHelpLabel.TextColor = ColorOf(RdsColors.Gray900);
            stillNeedHelpLabel.VerticalOptions = LayoutOptions.Center;
            helpStack.Children.Add(stillNeedHelpLabel);

            var learnMoreLabel = new Label();
            learnMoreLabel.SetValue(Label.FontFamilyProperty, FontFamilyOf(RdsFontFamily.Regular));
            learnMoreLabel.SetValue(Label.FontSizeProperty, FontSizeOf(RdsFontSize.Medium));
            learnMoreLabel.SetBinding(VisualElement.IsVisibleProperty, "SearchReturnedEmpty");
            learnMoreLabel.Text = "Learn more here.";
            learnMoreLabel.TextColor = ColorOf(RdsColors.Primary500);
            learnMoreLabel.VerticalOptions = LayoutOptions.Center;

            var learnMoreTapBehavior = new TapGestureBehavior();
            learnMoreTapBehavior.SetBinding(TapGestureBehavior.CommandProperty, new Binding("BankHelpCenterTappedCommand", source: this));
            learnMoreTapBehavior.SetValue(AnalyticsBehaviorBase<View>.ElementIdProperty, "LearnMore");
            learnMoreLabel.Behaviors.Add(learnMoreTapBehavior);
            helpStack.Children.Add(learnMoreLabel);

            emptyStateStack.Children.Add(helpStack);
            contentStack.Children.Add(emptyStateStack);

            scrollView.Content = contentStack;
            contentGrid.Children.Add(scrollView);
            rootGrid.Children.Add(contentGrid);

            loadingIndicatorGrid.IsVisible = false;

            var loadingOverlay = new BoxView();
            loadingOverlay.Opacity = 0.5;
            loadingOverlay.Color = ColorOf(RdsColors.SurfaceBase);
            loadingIndicatorGrid.Children.Add(loadingOverlay);

            var activityIndicator = new ActivityIndicator();
            activityIndicator.IsRunning = true;
            activityIndicator.VerticalOptions = LayoutOptions.CenterAndExpand;
            activityIndicator.Color = ColorOf(RdsColors.TextTertiary);
            loadingIndicatorGrid.Children.Add(activityIndicator);

            rootGrid.Children.Add(loadingIndicatorGrid);

            Content = rootGrid;
        }
    }
}
#pragma warning restore
