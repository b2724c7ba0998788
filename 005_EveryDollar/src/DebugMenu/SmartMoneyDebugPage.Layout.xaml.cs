/*
 * Builds the debug page's visual tree in code rather than in XAML. InitializeComponent creates two
 * styles and registers them as page resources, then assembles cards, rows and buttons into a
 * scrolling stack. The card and header helpers read those style fields, so the styles must exist
 * before any card or header is built. Page-navigation buttons bind to commands on the page itself,
 * while the value labels, the switch and the two recommendation-status buttons bind through the
 * inherited BindingContext.
 */
using System;
using EveryDollar.Domains.SmartMoney.ViewModels;
using EveryDollar.Shared.Controls;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Styles;
using Lorrivik.DesignSystem.Mobile.Symbols;
using RdsButtonStyle = Lorrivik.DesignSystem.Mobile.Styles.Buttons;
using RdsColorExtension = Lorrivik.DesignSystem.Mobile.Extensions.Colors;
using RdsFontFamilyExtension = Lorrivik.DesignSystem.Mobile.Extensions.FontFamily;
using RdsFontSizeExtension = Lorrivik.DesignSystem.Mobile.Extensions.FontSize;

namespace EveryDollar.DebugMenu;

public partial class SmartMoneyDebugPage : ContentPage
{
    /// <summary>
    /// Assigned only in InitializeComponent and read by CreateCard and CreateHeader; both are null
    /// before that runs.
    /// </summary>
    private Style listViewCardStyle;
    private Style listViewHeaderStyle;

    private void InitializeComponent()
    {
        this.listViewCardStyle = new Style(typeof(LorrivikCard));
        this.listViewCardStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(0, 0, 0, 16) });
        this.listViewCardStyle.Setters.Add(new Setter { Property = Border.PaddingProperty, Value = new Thickness(16, 8) });
        this.listViewCardStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = RdsColor(RdsColors.SurfaceDefault) });

        this.listViewHeaderStyle = new Style(typeof(Label));
        this.listViewHeaderStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = RdsFont(RdsFontFamily.SemiBold) });
        this.listViewHeaderStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = RdsSize(RdsFontSize.Medium) });
        this.listViewHeaderStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = RdsColor(RdsColors.TextPrimary) });
        this.listViewHeaderStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(0, 8, 0, 16) });

        this.Resources = new ResourceDictionary
        {
            { "ListViewCard", this.listViewCardStyle },
            { "ListViewHeader", this.listViewHeaderStyle },
        };

        this.BackgroundColor = RdsColor(RdsColors.BackgroundSecondary);

        var optInButton = new Button { Text = "SmartMoney Opt-in" };
        optInButton.Clicked += this.OptInAsync;

        var optOutButton = new Button { Text = "SmartMoney Opt-out" };
        optOutButton.Clicked += this.OptOutAsync;

        var enrollmentCard = this.CreateCard(
            this.CreateHeader("SmartMoney Enrollment"),
            this.CreateDescription("The SmartMoney enrollment status of the EveryDollar user. Whether they are opted into the SmartMoney experience."),
            this.CreateRow("Opted-in Status: ", this.CreateValueLabel("SmartMoneyEnabledStatusText")),
            this.CreateRow("Opted-in Date: ", this.CreateValueLabel("SmartMoneyOptedInDate")),
            optInButton,
            optOutButton);

        var previewSwitch = new Switch();
        previewSwitch.SetBinding(Switch.IsToggledProperty, new Binding("IsSmartMoneyPreviewEnabled"));
        previewSwitch.Toggled += this.ToggleSmartMoneyPreviewAsync;

        var previewCard = this.CreateCard(
            this.CreateHeader("SmartMoney Preview"),
            this.CreateDescription("Whether or not 'unreleased' features are visible in the SmartMoney experience."),
            this.CreateRow("SmartMoney Preview Enabled", previewSwitch));

        var content = new StackLayout
        {
            Padding = new Thickness(16, 16, 16, 54),
            Children =
            {
                enrollmentCard,
                previewCard,
                this.CreatePageCommandButton("SmartMoney Opt In Page", "SmartMoneyOptInPageCommand"),
                this.CreatePageCommandButton("All Recommendations Margin Page", "AllRecommendationsDebtFreeDatePageCommand"),
                this.CreatePageCommandButton("Committed Recommendations Margin Page", "CommittedRecommendationsDebtFreeDatePageCommand"),
                this.CreatePageCommandButton("Recommendations Flow Page", "RecommendationPageCommand"),
                this.CreatePageCommandButton("Take Intake Survey", "RecommendationIntakeSurveyCommand"),
                this.CreatePageCommandButton("See Recommendations", "SeeRecommendationsCommand"),
                this.CreatePageCommandButton("Delete Profile from EveryDollar User Profile Service", "DeleteEveryDollarUserProfileCommand"),
                this.CreatePageCommandButton("Test PromptSentiment Unit", "TestPromptSentimentCommand"),
                this.CreatePageCommandButton("Clear Has Seen Opt-in", "ClearHasSeenSmartMoneyEnrollmentOpportunityCommand"),
                this.CreatePageCommandButton("Clear Has Taken SmartMoney Onboarding Survey", "ClearHasTakenSmartMoneyOnboardingSurveyCommand"),
                this.CreatePageCommandButton("Show Opt-in Sheet", "ShowOptInCommand"),
                this.CreateCommandButton("Set All Recommendations to Available", new Binding("UpdateAllRecommendationsToAvailableCommand")),
                this.CreateCommandButton("Set Declined Recommendations to Available", new Binding("UpdateDeclinedRecommendationsToAvailableCommand")),
            },
        };

        this.Content = new ScrollView { Content = content };
    }

    /// <summary>
    /// Adds the children in argument order to a padded stack with 16 spacing, then wraps the stack
    /// in a card that uses the shared card style; calling it with no children yields an empty card.
    /// </summary>
    private LorrivikCard CreateCard(params View[] children)
    {
        var stack = new StackLayout
        {
            Padding = new Thickness(16),
            Spacing = 16,
        };

        foreach (var child in children)
        {
            stack.Children.Add(child);
        }

        return new LorrivikCard
        {
            Style = this.listViewCardStyle,
            Content = stack,
        };
    }

    private Label CreateHeader(string text) =>
        new Label
        {
            Style = this.listViewHeaderStyle,
            Text = text,
        };

    private Label CreateDescription(string text)
    {
        var label = new Label
        {
            Padding = new Thickness(0, 0, 0, 16),
            Text = text,
            TextColor = RdsColor(RdsColors.TextSecondary),
        };
        // RdsFont returns object, so it goes through ApplyValue, which can bind or set depending
        // on what the extension produced.
        ApplyValue(label, Label.FontFamilyProperty, RdsFont(RdsFontFamily.RegularItalic));
        return label;
    }

    /// <summary>
    /// The star column gives the title all leftover width, and the auto column sizes to the value
    /// view, such as a label or switch.
    /// </summary>
    private Grid CreateRow(string title, View value)
    {
        var titleLabel = new Label
        {
            Text = title,
            TextColor = RdsColor(RdsColors.TextSecondary),
            HorizontalOptions = LayoutOptions.StartAndExpand,
            VerticalOptions = LayoutOptions.Center,
        };
        ApplyValue(titleLabel, Label.FontFamilyProperty, RdsFont(RdsFontFamily.SemiBold));
        ApplyValue(titleLabel, Label.FontSizeProperty, RdsSize(RdsFontSize.Medium));
        // Without these column assignments, both views default to column 0 and overlap.
        Grid.SetColumn(titleLabel, 0);
        Grid.SetColumn(value, 1);

        return new Grid
        {
            ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Auto)),
            ColumnSpacing = 10,
            Children = { titleLabel, value },
        };
    }

    private Label CreateValueLabel(string path)
    {
        var label = new Label
        {
            TextColor = RdsColor(RdsColors.TextSecondary),
        };
        ApplyValue(label, Label.FontFamilyProperty, RdsFont(RdsFontFamily.Regular));
        ApplyValue(label, Label.FontSizeProperty, RdsSize(RdsFontSize.Small));
        // The path resolves against the inherited BindingContext, for example
        // "SmartMoneyOptedInDate".
        label.SetBinding(Label.TextProperty, new Binding(path));
        return label;
    }

    /// <summary>
    /// Setting source to the page makes the command path resolve against the page's own properties
    /// instead of the BindingContext.
    /// </summary>
    private Button CreatePageCommandButton(string text, string commandPath) =>
        this.CreateCommandButton(text, new Binding(commandPath, source: this));

    private Button CreateCommandButton(string text, BindingBase commandBinding)
    {
        var button = new Button
        {
            Margin = new Thickness(0, 16, 0, 0),
            Style = RdsButton(RdsButtons.Tertiary),
            Text = text,
        };
        button.SetBinding(Button.CommandProperty, commandBinding);
        return button;
    }

    /// <summary>
    /// If the value is a BindingBase it is bound to the property, and any other value is set once.
    /// </summary>
    private static void ApplyValue(BindableObject target, BindableProperty property, object value)
    {
        if (value is BindingBase binding)
        {
            target.SetBinding(property, binding);
        }
        else
        {
            target.SetValue(property, value);
        }
    }

    /// <summary>
    /// Evaluates the design-system markup extension directly, passing null as the service provider;
    /// the font, size and button-style helpers below follow the same pattern.
    /// </summary>
    private static Color RdsColor(RdsColors color) =>
        ((IMarkupExtension<Color>)new RdsColorExtension { Color = color }).ProvideValue(null);

    private static object RdsFont(RdsFontFamily family) =>
        ((IMarkupExtension)new RdsFontFamilyExtension { RdsFontFamily = family }).ProvideValue(null);

    private static object RdsSize(RdsFontSize size) =>
        ((IMarkupExtension)new RdsFontSizeExtension { RdsFontSize = size }).ProvideValue(null);

    private static Style RdsButton(RdsButtons style) =>
        ((IMarkupExtension<Style>)new RdsButtonStyle { Style = style }).ProvideValue(null);
}
