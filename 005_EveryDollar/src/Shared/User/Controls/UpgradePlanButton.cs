namespace EveryDollar.Shared.User.Controls;

/// <summary>
/// The plan card of the Lorrivik Plus purchase page: the test plan card (duration, current price,
/// renewal, savings badge) with the original price struck through and the savings disclaimer
/// under it.
/// </summary>
public class UpgradePlanButton : UpgradeTestPlanButton
{
    public static readonly BindableProperty OriginalPriceTextProperty = BindableProperty.Create(nameof(OriginalPriceText), typeof(string), typeof(UpgradePlanButton));

    /// <summary>Shown in the savings badge, which hides while this is empty.</summary>
    public static readonly BindableProperty SavingsTextProperty = BindableProperty.Create(nameof(SavingsText), typeof(string), typeof(UpgradePlanButton),
        propertyChanged: (bindable, _, newValue) => ((UpgradePlanButton)bindable).YearlySavingsText = (string)newValue);

    public static readonly BindableProperty SavingsDisclaimerTextProperty = BindableProperty.Create(nameof(SavingsDisclaimerText), typeof(string), typeof(UpgradePlanButton));

    public UpgradePlanButton()
    {
        var originalPrice = new Label { FontSize = 12, TextDecorations = TextDecorations.Strikethrough, HorizontalTextAlignment = TextAlignment.End };
        originalPrice.SetBinding(Label.TextProperty, new Binding(nameof(OriginalPriceText), source: this));
        var disclaimer = new Label { FontSize = 10 };
        disclaimer.SetBinding(Label.TextProperty, new Binding(nameof(SavingsDisclaimerText), source: this));
        Add(originalPrice);
        Add(disclaimer);
    }

    public string OriginalPriceText
    {
        get => (string)GetValue(OriginalPriceTextProperty);
        set => SetValue(OriginalPriceTextProperty, value);
    }

    public string SavingsText
    {
        get => (string)GetValue(SavingsTextProperty);
        set => SetValue(SavingsTextProperty, value);
    }

    public string SavingsDisclaimerText
    {
        get => (string)GetValue(SavingsDisclaimerTextProperty);
        set => SetValue(SavingsDisclaimerTextProperty, value);
    }
}
