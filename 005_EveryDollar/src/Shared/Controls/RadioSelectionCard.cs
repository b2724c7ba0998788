/*
 * Rebuilds the card's formatted label text from the option spans whenever a RadioButtonOption
 * becomes the binding context, filling in design-system styling.
 */
using EveryDollar.Shared.Controls.RadioSelection;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Shared.Controls;

public partial class RadioSelectionCard
{
    public RadioSelectionCard()
    {
        InitializeComponent();
        ControlTemplate = new RadioButtonControlTemplate();
    }

    public FormattedString FormattedText { get; set; } = null!;

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        // Any other binding context, including null, leaves the previous FormattedText in place.
        if (BindingContext is not RadioButtonOption option)
        {
            return;
        }

        var formattedString = new FormattedString();
        option.Spans.ForEach(span =>
        {
            // The font family and the color are filled in only when the option left them null,
            // while the size and line height are always overwritten.
            span.FontFamily ??= RdsFontFamily.DinCondensedBold.ToFontFamily();
            span.FontSize = RdsFontSize.Small.ToFontSize();
            span.LineHeight = RdsLineHeight.BodyText.ToLineHeight();
            span.TextColor ??= RdsColors.Seagrass500.ToColor();
            formattedString.Spans.Add(span);
        });

        FormattedText = formattedString;
        // FormattedText is a plain auto-property, so bindings refresh only through this explicit
        // notification.
        OnPropertyChanged(nameof(FormattedText));
    }
}
