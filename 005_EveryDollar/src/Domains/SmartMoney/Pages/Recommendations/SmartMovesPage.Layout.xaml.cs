using EveryDollar.Domains.SmartMoney.ViewModels;
using EveryDollar.Shared.Controls;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls.Xaml.Internals;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Colors = Lorrivik.DesignSystem.Mobile.Extensions.Colors;
using Lorrivik.LorrivikPlus.Maui.Analytics;
using iOSPage = Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Page;
using UIModalPresentationStyle = Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.UIModalPresentationStyle;

namespace EveryDollar.Domains.SmartMoney.Pages.Recommendations
{
    public partial class SmartMovesPage : ContentPage
    {
        private SmartMovesPage SmartMovesPageRef;
        private VerticalStackLayout ContainerRef;

        [GeneratedCode("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
        [MemberNotNull(nameof(SmartMovesPageRef))]
        [MemberNotNull(nameof(ContainerRef))]
        private void InitializeComponent()
        {
            var scrollView = new ScrollView();
            var container = new VerticalStackLayout();

            INameScope nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName("SmartMovesPageRef", this);
            if (StyleId == null)
                StyleId = "SmartMovesPageRef";
            nameScope.RegisterName("ContainerRef", container);
            if (container.StyleId == null)
                container.StyleId = "ContainerRef";
            SmartMovesPageRef = this;
            ContainerRef = container;

            Title = "To-Do";
            AutomationId = "SmartMovesPage";
            SetValue(PageAnalytics.CategoryProperty, "Recommendations");
            SetValue(PageAnalytics.ScreenNameProperty, "RecommendationsList");
            SetValue(iOSPage.ModalPresentationStyleProperty, UIModalPresentationStyle.FormSheet);
            SetValue(iOSPage.UseSafeAreaProperty, true);
            SetMarkupValue(this, BackgroundColorProperty, new Colors { Color = RdsColors.CoreBackgroundBase });

            container.Margin = new Thickness(0, 24, 0, 56);

            var freedUpLabel = new Label { Margin = new Thickness(24, 0, 24, 16), Text = "Freed Up Margin" };
            SetMarkupValue(freedUpLabel, Label.FontFamilyProperty, new FontFamily { RdsFontFamily = RdsFontFamily.InterVariable });
            SetMarkupValue(freedUpLabel, Label.FontSizeProperty, new FontSize { RdsFontSize = RdsFontSize.Body2 });
            SetMarkupValue(freedUpLabel, Label.TextColorProperty, new Colors { Color = RdsColors.CoreTextSecondary });
            container.Children.Add(freedUpLabel);

            var summaryGrid = new Grid
            {
                Margin = new Thickness(24, 0, 24, 24),
                ColumnDefinitions = new ColumnDefinitionCollection(
                    new ColumnDefinition(new GridLength(40)),
                    new ColumnDefinition(GridLength.Star),
                    new ColumnDefinition(new GridLength(40)),
                    new ColumnDefinition(GridLength.Star)),
                ColumnSpacing = 8,
                RowDefinitions = new RowDefinitionCollection(
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto)),
                RowSpacing = 0,
            };

            var oneTimeCircle = new BoxView
            {
                WidthRequest = 40,
                HeightRequest = 40,
                CornerRadius = new CornerRadius(21),
                VerticalOptions = LayoutOptions.Center,
            };
            Grid.SetRow(oneTimeCircle, 0);
            Grid.SetRowSpan(oneTimeCircle, 2);
            Grid.SetColumn(oneTimeCircle, 0);
            SetMarkupValue(oneTimeCircle, VisualElement.BackgroundColorProperty, new Colors { Color = RdsColors.CoreSuccessBackground });
            summaryGrid.Children.Add(oneTimeCircle);

            var oneTimeIcon = new SvgImage
            {
                WidthRequest = 24,
                HeightRequest = 24,
                Aspect = Aspect.AspectFit,
                Source = ImageSource.FromFile("money_bag"),
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
            };
            Grid.SetRow(oneTimeIcon, 0);
            Grid.SetRowSpan(oneTimeIcon, 2);
            Grid.SetColumn(oneTimeIcon, 0);
            summaryGrid.Children.Add(oneTimeIcon);

            var oneTimeAmountLabel = new Label();
            Grid.SetRow(oneTimeAmountLabel, 0);
            Grid.SetColumn(oneTimeAmountLabel, 1);
            SetMarkupValue(oneTimeAmountLabel, Label.FontFamilyProperty, new FontFamily { RdsFontFamily = RdsFontFamily.InterVariable });
            SetMarkupValue(oneTimeAmountLabel, Label.FontSizeProperty, new FontSize { RdsFontSize = RdsFontSize.Body1 });
            oneTimeAmountLabel.SetBinding(Label.TextProperty, new Binding(nameof(SmartMovesListViewModel.OneTimeMarginText)));
            SetMarkupValue(oneTimeAmountLabel, Label.TextColorProperty, new Colors { Color = RdsColors.CoreTextSuccess });
            summaryGrid.Children.Add(oneTimeAmountLabel);

            var oneTimeCaptionLabel = new Label { Text = "Total One-Time" };
            Grid.SetRow(oneTimeCaptionLabel, 1);
            Grid.SetColumn(oneTimeCaptionLabel, 1);
            SetMarkupValue(oneTimeCaptionLabel, Label.FontFamilyProperty, new FontFamily { RdsFontFamily = RdsFontFamily.InterRegular });
            SetMarkupValue(oneTimeCaptionLabel, Label.FontSizeProperty, new FontSize { RdsFontSize = RdsFontSize.Body2 });
            SetMarkupValue(oneTimeCaptionLabel, Label.LineHeightProperty, new LineHeight { RdsLineHeight = RdsLineHeight.ControlLabelText });
            SetMarkupValue(oneTimeCaptionLabel, Label.TextColorProperty, new Colors { Color = RdsColors.CoreTextSecondary });
            summaryGrid.Children.Add(oneTimeCaptionLabel);

            var monthlyCircle = new BoxView
            {
                WidthRequest = 42,
                HeightRequest = 42,
                CornerRadius = new CornerRadius(21),
                VerticalOptions = LayoutOptions.Center,
            };
            Grid.SetRow(monthlyCircle, 0);
            Grid.SetRowSpan(monthlyCircle, 2);
            Grid.SetColumn(monthlyCircle, 2);
            SetMarkupValue(monthlyCircle, VisualElement.BackgroundColorProperty, new Colors { Color = RdsColors.CoreSuccessBackground });
            summaryGrid.Children.Add(monthlyCircle);

            var monthlyIcon = new SvgImage
            {
                WidthRequest = 24,
                Aspect = Aspect.AspectFit,
                Source = ImageSource.FromFile("dollar_bill_green_2"),
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
            };
            Grid.SetRow(monthlyIcon, 0);
            Grid.SetRowSpan(monthlyIcon, 2);
            Grid.SetColumn(monthlyIcon, 2);
            summaryGrid.Children.Add(monthlyIcon);

            var monthlyAmountLabel = new Label();
            Grid.SetRow(monthlyAmountLabel, 0);
            Grid.SetColumn(monthlyAmountLabel, 3);
            SetMarkupValue(monthlyAmountLabel, Label.FontFamilyProperty, new FontFamily { RdsFontFamily = RdsFontFamily.InterSemiBold });
            SetMarkupValue(monthlyAmountLabel, Label.FontSizeProperty, new FontSize { RdsFontSize = RdsFontSize.Body1 });
            SetMarkupValue(monthlyAmountLabel, Label.LineHeightProperty, new LineHeight { RdsLineHeight = RdsLineHeight.Default });
            monthlyAmountLabel.SetBinding(Label.TextProperty, new Binding(nameof(SmartMovesListViewModel.MonthlyMarginText)));
            SetMarkupValue(monthlyAmountLabel, Label.TextColorProperty, new Colors { Color = RdsColors.CoreTextSuccess });
            summaryGrid.Children.Add(monthlyAmountLabel);

            var monthlyCaptionLabel = new Label { Text = "Total Monthly" };
            Grid.SetRow(monthlyCaptionLabel, 1);
            Grid.SetColumn(monthlyCaptionLabel, 3);
            SetMarkupValue(monthlyCaptionLabel, Label.FontFamilyProperty, new FontFamily { RdsFontFamily = RdsFontFamily.InterRegular });
            SetMarkupValue(monthlyCaptionLabel, Label.FontSizeProperty, new FontSize { RdsFontSize = RdsFontSize.Body2 });
            SetMarkupValue(monthlyCaptionLabel, Label.LineHeightProperty, new LineHeight { RdsLineHeight = RdsLineHeight.ControlLabelText });
            SetMarkupValue(monthlyCaptionLabel, Label.TextColorProperty, new Colors { Color = RdsColors.CoreTextSecondary });
            summaryGrid.Children.Add(monthlyCaptionLabel);

            container.Children.Add(summaryGrid);

            var separator = new Separator();
            SetMarkupValue(separator, Separator.ColorProperty, new Colors { Color = RdsColors.CoreMarginAccent });
            container.Children.Add(separator);

            var committedSection = new VerticalStackLayout { Padding = new Thickness(24) };
            committedSection.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(SmartMovesListViewModel.HasCommittedRecommendations)));

            var inProgressLabel = new Label { Margin = new Thickness(0, 0, 16, 8), Text = "In Progress" };
            SetMarkupValue(inProgressLabel, Label.FontFamilyProperty, new FontFamily { RdsFontFamily = RdsFontFamily.InterVariable });
            SetMarkupValue(inProgressLabel, Label.FontSizeProperty, new FontSize { RdsFontSize = RdsFontSize.Body2 });
            SetMarkupValue(inProgressLabel, Label.TextColorProperty, new Colors { Color = RdsColors.CoreTextSecondary });
            committedSection.Children.Add(inProgressLabel);

            var committedList = new VerticalStackLayout();
            committedList.SetBinding(BindableLayout.ItemsSourceProperty, new Binding(nameof(SmartMovesListViewModel.CommittedRecommendations)));
            var committedTemplate = new DataTemplate();
            committedTemplate.LoadTemplate = new CommittedRecommendationTemplate
            {
                root = this,
                parentValues = new object[] { committedTemplate, committedList, committedSection, container, scrollView, this },
            }.LoadDataTemplate;
            BindableLayout.SetItemTemplate(committedList, committedTemplate);
            committedSection.Children.Add(committedList);
            container.Children.Add(committedSection);

            var availableSection = new VerticalStackLayout { Padding = new Thickness(24) };
            availableSection.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(SmartMovesListViewModel.HasAvailableRecommendations)));

            var availableLabel = new Label { Margin = new Thickness(0, 0, 16, 8), Text = "Recommended To-Do’s" };
            SetMarkupValue(availableLabel, Label.FontFamilyProperty, new FontFamily { RdsFontFamily = RdsFontFamily.InterVariable });
            SetMarkupValue(availableLabel, Label.FontSizeProperty, new FontSize { RdsFontSize = RdsFontSize.Body2 });
            SetMarkupValue(availableLabel, Label.LineHeightProperty, new LineHeight { RdsLineHeight = RdsLineHeight.ControlLabelText });
            SetMarkupValue(availableLabel, Label.TextColorProperty, new Colors { Color = RdsColors.CoreTextSecondary });
            availableSection.Children.Add(availableLabel);

            var availableList = new VerticalStackLayout();
            availableList.SetBinding(BindableLayout.ItemsSourceProperty, new Binding(nameof(SmartMovesListViewModel.AvailableRecommendations)));
            var availableTemplate = new DataTemplate();
            availableTemplate.LoadTemplate = new AvailableRecommendationTemplate
            {
                root = this,
                parentValues = new object[] { availableTemplate, availableList, availableSection, container, scrollView, this },
            }.LoadDataTemplate;
            BindableLayout.SetItemTemplate(availableList, availableTemplate);
            availableSection.Children.Add(availableList);
            container.Children.Add(availableSection);

            var completedSection = new VerticalStackLayout { Margin = new Thickness(24) };
            completedSection.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(SmartMovesListViewModel.HasCompletedRecommendations)));

            var completedLabel = new Label { Margin = new Thickness(0, 0, 16, 8), Text = "Completed" };
            SetMarkupValue(completedLabel, Label.FontFamilyProperty, new FontFamily { RdsFontFamily = RdsFontFamily.InterVariable });
            SetMarkupValue(completedLabel, Label.FontSizeProperty, new FontSize { RdsFontSize = RdsFontSize.Body2 });
            SetMarkupValue(completedLabel, Label.LineHeightProperty, new LineHeight { RdsLineHeight = RdsLineHeight.ControlLabelText });
            SetMarkupValue(completedLabel, Label.TextColorProperty, new Colors { Color = RdsColors.CoreTextSecondary });
            completedSection.Children.Add(completedLabel);

            var completedList = new VerticalStackLayout();
            completedList.SetBinding(BindableLayout.ItemsSourceProperty, new Binding(nameof(SmartMovesListViewModel.CompletedRecommendations)));
            var completedTemplate = new DataTemplate();
            completedTemplate.LoadTemplate = new CompletedRecommendationTemplate
            {
                root = this,
                parentValues = new object[] { completedTemplate, completedList, completedSection, container, scrollView, this },
            }.LoadDataTemplate;
            BindableLayout.SetItemTemplate(completedList, completedTemplate);
            completedSection.Children.Add(completedList);
            container.Children.Add(completedSection);

            scrollView.Content = container;
            Content = scrollView;
        }

        private static void SetMarkupValue(BindableObject target, BindableProperty property, IMarkupExtension extension)
        {
            var serviceProvider = new XamlServiceProvider();
            serviceProvider.Add(typeof(IProvideValueTarget), new SimpleValueTargetProvider(new object[] { target }, property, null, false));
            target.SetValue(property, extension.ProvideValue(serviceProvider));
        }
    }
}
