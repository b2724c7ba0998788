/*
 * Exercises the design system and analytics through one shared test app. Each test's constructor
 * touches TestApp, so its static setup has run before the test body. Two tests check controls
 * built from XAML or in code. Two read analytics entries from the shared recording transport,
 * filtering by element or event name because entries from other tests stay in the same queue.
 */
using Lorrivik.DesignSystem.Mobile.Controls;
using Lorrivik.DesignSystem.Mobile.Styles;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Loggers.Mobile.Events;
using Lorrivik.LorrivikPlus.Maui.Analytics;
using Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors;

namespace Design.Tests;

public class DesignSystemTests
{
    /// <summary>
    /// Start is empty; calling it forces TestApp's static constructor to run first.
    /// </summary>
    public DesignSystemTests() => TestApp.Start();

    [Fact]
    public void XamlNamespacesResolveRdsTokensAndAnalyticsBehaviors()
    {
        // The rds and analytics XML namespaces must resolve, otherwise loading fails with a XAML
        // parse error before any assertion.
        var label = new Label().LoadFromXaml("""
            <Label xmlns="http://schemas.microsoft.com/dotnet/2021/maui"
                   xmlns:x="http://schemas.microsoft.com/winfx/2009/xaml"
                   xmlns:rds="http://rs.com/schemas/2024/rds"
                   Style="{rds:Labels Style=Default}"
                   TextColor="{rds:Colors Color={x:Static rds:RdsColors.Blue800}}"
                   FontSize="{rds:FontSize Size300}">
                <Label.Behaviors>
                    <analytics:TapGestureBehavior xmlns:analytics="http://rs.com/schemas/2024/analytics" ElementId="BudgetTitle" />
                </Label.Behaviors>
            </Label>
            """);

        Assert.Same(Labels.DefaultLabel, label.Style);
        Assert.Equal(Color.FromArgb("#005b98"), label.TextColor);
        // The Size300 token is expected to resolve to a font size of 16.
        Assert.Equal(16, label.FontSize);
        Assert.Equal("BudgetTitle", Assert.IsType<TapGestureBehavior>(Assert.Single(label.Behaviors)).ElementId);
    }

    [Fact]
    public void LorrivikButtonBuildsInEverySizeAndAppearance()
    {
        // Every listed height is crossed with every appearance value, so each combination is built
        // once.
        foreach (var height in new[] { RdsButtonHeight.Small, RdsButtonHeight.Regular, RdsButtonHeight.Medium, RdsButtonHeight.Large, RdsButtonHeight.XLarge })
        foreach (var appearance in Enum.GetValues<RdsButtonAppearance>())
        {
            var button = new LorrivikButton { Text = "Save", ButtonHeight = height, Appearance = appearance };

            // The button's content must be a Label carrying the text; the cast throws otherwise.
            Assert.Equal("Save", ((Label)button.Content).Text);
        }
    }

    [Fact]
    public void TappingALorrivikButtonTracksElementTapped()
    {
        var button = new LorrivikButton { Text = "Save", ElementId = "SaveBudget" };
        var page = new ContentPage { Content = new VerticalStackLayout { button } };
        // The screen name is set on the page that holds the button; the event reports it spaced,
        // so "BudgetScreen" becomes "Budget Screen".
        PageAnalytics.SetScreenName(page, "BudgetScreen");

        button.SendClicked();

        // Filtering on the Element property picks this tap out of entries left by other tests.
        var tap = Assert.Single(TestApp.Transport.Entries, e => e.Properties.TryGetValue("Element", out var id) && (string)id == "SaveBudget");
        Assert.Equal(nameof(ElementTapped), tap.EventName);
        Assert.Equal("Budget Screen", tap.Properties["Screen"]);
        Assert.Equal("Save", tap.Properties["Label"]);
    }

    [Fact]
    public void MobileLoggerAddsUserAnonymousIdAndSuperPropertiesToEvents()
    {
        // Track goes through the logger configured in TestApp, whose providers supply user-9,
        // anon-123 and the app_version property checked below.
        new ElementToggled { Element = "RolloverSwitch" }.Track();

        var entry = Assert.Single(TestApp.Transport.Entries, e => e.EventName == nameof(ElementToggled));
        Assert.Equal("user-9", entry.UserId);
        Assert.Equal("anon-123", entry.AnonymousId);
        Assert.Equal("8.1.0", entry.Properties["app_version"]);
    }
}
