/*
 * Builds the feedback modal's view tree in code: a header with a close icon, then a scrolling body
 * holding two overlapping grids whose visibility flips on IsSubmitted. The form side collects a
 * five-star rating and up to 3000 characters of text, with Submit enabled only while HasAppRating
 * is true; the submitted side shows bound response text and an optional help button.
 */
namespace EveryDollar.Domains.Profile.Pages;

using CommunityToolkit.Maui.Converters;
using EveryDollar.Shared.Controls;
using EveryDollar.Shared.Controls.Buttons;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors;
using Syncfusion.Maui.Inputs;
using iOSPage = Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Page;
using Rds = Lorrivik.DesignSystem.Mobile.Extensions;
using RdsStyles = Lorrivik.DesignSystem.Mobile.Styles;
using UIModalPresentationStyle = Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.UIModalPresentationStyle;

public partial class FeedbackPage : ContentPage
{
    /// <summary>
    /// Set to this so the close icon's binding resolves against the page itself, not its
    /// BindingContext.
    /// </summary>
    private FeedbackPage FeedbackPageView;
    private SfRating RatingControl;

    private void InitializeComponent()
    {
        FeedbackPageView = this;
        SetValue(iOSPage.ModalPresentationStyleProperty, UIModalPresentationStyle.FormSheet);
        SetValue(iOSPage.UseSafeAreaProperty, true);
        BackgroundColor = RdsColor(RdsColors.Grey100);
        Shell.SetPresentationMode(this, PresentationMode.Modal);

        var rootGrid = new Grid
        {
            BackgroundColor = RdsColor(RdsColors.Grey100),
            RowDefinitions =
            {
                new RowDefinition(new GridLength(56)),
                new RowDefinition(GridLength.Star)
            }
        };

        var headerGrid = new Grid { BackgroundColor = RdsColor(RdsColors.Green700) };
        Grid.SetRow(headerGrid, 0);

        var titleLabel = new Label
        {
            Margin = new Thickness(0, 14, 0, 0),
            AutomationId = "AppFeedbackPage",
            Text = "Give App Feedback",
            TextColor = RdsColor(RdsColors.White),
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center
        };
        titleLabel.SetValue(Label.FontFamilyProperty, RdsFont(RdsFontFamily.Gibson_Medium));
        titleLabel.SetValue(Label.FontSizeProperty, RdsSize(RdsFontSize.Size400));
        headerGrid.Children.Add(titleLabel);

        var closeImage = new SvgImage
        {
            Margin = new Thickness(0, 14, 16, 0),
            Aspect = Aspect.AspectFit,
            AutomationId = "CloseButton",
            Source = ImageSource.FromFile("close"),
            HorizontalOptions = LayoutOptions.End,
            VerticalOptions = LayoutOptions.Center
        };
        closeImage.SetValue(SvgImage.ColorProperty, RdsColor(RdsColors.White));

        var closeTapBehavior = new TapGestureBehavior();
        closeTapBehavior.SetBinding(TapGestureBehavior.CommandProperty, new Binding("CloseModalTappedCommand", source: FeedbackPageView));
        closeTapBehavior.SetValue(AnalyticsBehaviorBase<View>.ElementIdProperty, "CloseFeedbackPage");
        closeImage.Behaviors.Add(closeTapBehavior);
        headerGrid.Children.Add(closeImage);
        rootGrid.Children.Add(headerGrid);

        var scrollView = new ScrollView
        {
            Margin = new Thickness(16),
            Padding = new Thickness(16)
        };
        Grid.SetRow(scrollView, 1);

        var contentGrid = new Grid();

        var formGrid = new Grid
        {
            RowDefinitions =
            {
                new RowDefinition(GridLength.Star),
                new RowDefinition(GridLength.Auto)
            }
        };
        formGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsSubmitted", converter: new InvertedBoolConverter()));

        var ratingStack = new VerticalStackLayout();
        Grid.SetRow(ratingStack, 0);

        var questionLabel = new Label
        {
            Margin = new Thickness(0, 16),
            Padding = new Thickness(0, 0, 0, 24),
            HorizontalTextAlignment = TextAlignment.Center,
            Text = "How have you been enjoying EveryDollar so far?",
            TextColor = RdsColor(RdsColors.Grey900),
            HorizontalOptions = LayoutOptions.Center
        };
        questionLabel.SetValue(Label.FontFamilyProperty, RdsFont(RdsFontFamily.Gibson_SemiBold));
        questionLabel.SetValue(Label.FontSizeProperty, RdsSize(RdsFontSize.Size500));
        questionLabel.SetValue(Label.LineHeightProperty, RdsLineSpacing(RdsLineHeight.Loose));
        ratingStack.Children.Add(questionLabel);

        var ratingControl = new SfRating
        {
            Margin = new Thickness(0, 0, 0, 16),
            AutomationId = "StarsRatingElement",
            BackgroundColor = RdsColor(RdsColors.Grey100),
            ItemCount = 5,
            ItemSpacing = 5,
            Path = "M19.2 1.6C19.9 0.1 22.1 0.1 22.8 1.6L27.6 11.3C27.9 11.9 28.4 12.3 29.1 12.4L39.8 14C41.5 14.2 42.1 16.3 40.9 17.4L33.2 25C32.7 25.4 32.5 26.1 32.6 26.7L34.4 37.4C34.7 39.1 33 40.3 31.5 39.5L21.9 34.5C21.3 34.2 20.7 34.2 20.1 34.5L10.5 39.5C9 40.3 7.3 39.1 7.6 37.4L9.4 26.7C9.5 26.1 9.3 25.4 8.8 25L1.1 17.4C-0.1 16.3 0.5 14.2 2.2 14L12.9 12.4C13.6 12.3 14.1 11.9 14.4 11.3L19.2 1.6Z",
            RatingShape = RatingShape.Star,
            HorizontalOptions = LayoutOptions.Center,
            RatingSettings = new RatingSettings
            {
                RatedFill = RdsColor(RdsColors.Blue700),
                RatedStroke = RdsColor(RdsColors.Blue700),
                RatedStrokeThickness = 0,
                UnratedFill = RdsColor(RdsColors.Grey300),
                UnratedStroke = RdsColor(RdsColors.Grey300)
            }
        };
        RatingControl = ratingControl;
        ratingControl.ValueChanged += OnRatingChanged;
        ratingStack.Children.Add(ratingControl);

        var ratingTextGrid = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition(GridLength.Star)
            }
        };

        var ratingTextLabel = new Label
        {
            TextColor = RdsColor(RdsColors.Blue700),
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center
        };
        ratingTextLabel.SetValue(Label.FontFamilyProperty, RdsFont(RdsFontFamily.Gibson_SemiBold));
        ratingTextLabel.SetValue(Label.FontSizeProperty, RdsSize(RdsFontSize.Size300));
        ratingTextLabel.SetBinding(Label.TextProperty, new Binding("RatingText"));

        var ratingTextFrame = new Frame
        {
            Padding = new Thickness(20, 16),
            BackgroundColor = RdsColor(RdsColors.Blue100),
            CornerRadius = 24,
            HasShadow = false,
            Content = ratingTextLabel
        };
        Grid.SetColumn(ratingTextFrame, 1);
        ratingTextFrame.SetBinding(VisualElement.OpacityProperty, new Binding("RatingTextOpacity"));
        ratingTextGrid.Children.Add(ratingTextFrame);
        ratingStack.Children.Add(ratingTextGrid);
        formGrid.Children.Add(ratingStack);

        var feedbackStack = new VerticalStackLayout { Margin = new Thickness(0, 0, 0, 85) };
        Grid.SetRow(feedbackStack, 1);

        var tellUsLabel = new Label
        {
            Text = "Tell us more",
            TextColor = RdsColor(RdsColors.Grey900)
        };
        tellUsLabel.SetValue(Label.FontFamilyProperty, RdsFont(RdsFontFamily.Gibson_SemiBold));
        tellUsLabel.SetValue(Label.FontSizeProperty, RdsSize(RdsFontSize.Size500));
        feedbackStack.Children.Add(tellUsLabel);

        var feedbackEditor = new Editor
        {
            Margin = new Thickness(0),
            HeightRequest = 100,
            AutoSize = EditorAutoSizeOption.TextChanges,
            BackgroundColor = RdsColor(RdsColors.White),
            IsSpellCheckEnabled = true,
            MaxLength = 3000,
            Placeholder = "Add any details you'd like to share.",
            PlaceholderColor = RdsColor(RdsColors.Grey600),
            TextColor = RdsColor(RdsColors.Grey900),
            Keyboard = Keyboard.Create(KeyboardFlags.CapitalizeSentence | KeyboardFlags.Suggestions)
        };
        feedbackEditor.SetValue(Editor.FontFamilyProperty, RdsFont(RdsFontFamily.Gibson_Regular));
        feedbackEditor.SetValue(Editor.FontSizeProperty, RdsSize(RdsFontSize.Size300));
        feedbackEditor.TextChanged += OnFeedbackTextChanged;

        var editorFrame = new Frame
        {
            Margin = new Thickness(0, 16, 0, 40),
            BackgroundColor = RdsColor(RdsColors.White),
            HasShadow = false,
            Content = feedbackEditor
        };
        feedbackStack.Children.Add(editorFrame);

        var submitButton = new LorrivikButton
        {
            AutomationId = "SubmitButton",
            Style = RdsButtonStyle(RdsStyles.RdsButtons.Primary),
            Text = "Submit"
        };
        submitButton.Clicked += OnSubmitClicked;
        submitButton.SetBinding(VisualElement.IsEnabledProperty, new Binding("HasAppRating"));
        feedbackStack.Children.Add(submitButton);
        formGrid.Children.Add(feedbackStack);
        contentGrid.Children.Add(formGrid);

        var submittedGrid = new Grid
        {
            VerticalOptions = LayoutOptions.Center,
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto)
            }
        };
        submittedGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsSubmitted"));

        var thumbsUpImage = new SvgImage
        {
            Margin = new Thickness(0, 0, 0, 40),
            HeightRequest = 200,
            Aspect = Aspect.AspectFit,
            Source = ImageSource.FromFile("feedback_thumbs_up")
        };
        Grid.SetRow(thumbsUpImage, 0);
        submittedGrid.Children.Add(thumbsUpImage);

        var responseHeaderLabel = new Label
        {
            Margin = new Thickness(0, 0, 0, 16),
            HorizontalTextAlignment = TextAlignment.Center,
            TextColor = RdsColor(RdsColors.Grey900)
        };
        Grid.SetRow(responseHeaderLabel, 1);
        responseHeaderLabel.SetValue(Label.FontFamilyProperty, RdsFont(RdsFontFamily.Gibson_SemiBold));
        responseHeaderLabel.SetValue(Label.FontSizeProperty, RdsSize(RdsFontSize.Size700));
        responseHeaderLabel.SetBinding(Label.TextProperty, new Binding("SubmissionResponseHeader"));
        submittedGrid.Children.Add(responseHeaderLabel);

        var responseSubtextLabel = new Label
        {
            Margin = new Thickness(0, 0, 0, 32),
            HorizontalTextAlignment = TextAlignment.Center,
            MaximumWidthRequest = 300,
            TextColor = RdsColor(RdsColors.Grey900)
        };
        Grid.SetRow(responseSubtextLabel, 2);
        responseSubtextLabel.SetValue(Label.FontFamilyProperty, RdsFont(RdsFontFamily.Gibson_Regular));
        responseSubtextLabel.SetValue(Label.FontSizeProperty, RdsSize(RdsFontSize.Size400));
        responseSubtextLabel.SetValue(Label.LineHeightProperty, RdsLineSpacing(RdsLineHeight.Relaxed));
        responseSubtextLabel.SetBinding(Label.TextProperty, new Binding("SubmissionResponseSubtext"));
        submittedGrid.Children.Add(responseSubtextLabel);

        var helpCenterButton = new LorrivikButton
        {
            BackgroundColor = RdsColor(RdsColors.Blue700),
            IsEnabled = true,
            Text = "Go to Help Center",
            TextColor = RdsColor(RdsColors.White)
        };
        Grid.SetRow(helpCenterButton, 3);
        helpCenterButton.Clicked += GoToHelp;
        helpCenterButton.SetValue(Button.FontFamilyProperty, RdsFont(RdsFontFamily.Gibson_SemiBold));
        helpCenterButton.SetValue(Button.FontSizeProperty, RdsSize(RdsFontSize.Size400));
        helpCenterButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowHelpCenterButton"));
        submittedGrid.Children.Add(helpCenterButton);
        contentGrid.Children.Add(submittedGrid);

        scrollView.Content = contentGrid;
        rootGrid.Children.Add(scrollView);
        Content = rootGrid;
    }

    /// <summary>
    /// Each helper calls ProvideValue with a null service provider, so these extensions run outside
    /// any XAML parse.
    /// </summary>
    private static Color RdsColor(RdsColors color) =>
        ((IMarkupExtension<Color>)new Rds.Colors { Color = color }).ProvideValue(null);

    private static object RdsFont(RdsFontFamily fontFamily) =>
        ((IMarkupExtension)new Rds.FontFamily { RdsFontFamily = fontFamily }).ProvideValue(null);

    private static object RdsSize(RdsFontSize fontSize) =>
        ((IMarkupExtension)new Rds.FontSize { RdsFontSize = fontSize }).ProvideValue(null);

    private static object RdsLineSpacing(RdsLineHeight lineHeight) =>
        ((IMarkupExtension)new Rds.LineHeight { RdsLineHeight = lineHeight }).ProvideValue(null);

    private static Style RdsButtonStyle(RdsStyles.RdsButtons buttonStyle) =>
        ((IMarkupExtension<Style>)new RdsStyles.Buttons { Style = buttonStyle }).ProvideValue(null);
}
