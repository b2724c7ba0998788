namespace EveryDollar;

/// <summary>
/// Gives a toolbar item an icon-font glyph as its icon (EditTransactionPage's close item).
/// </summary>
public static class Icon
{
    public static readonly BindableProperty GlyphProperty = BindableProperty.CreateAttached(
        "Glyph", typeof(string), typeof(Icon), null,
        propertyChanged: (bindable, _, glyph) =>
        {
            if (bindable is ToolbarItem item)
            {
                item.IconImageSource = glyph is null ? null : new FontImageSource { Glyph = (string)glyph, FontFamily = "LorrivikIcon" };
            }
        });

    public static string? GetGlyph(BindableObject bindable) => (string?)bindable.GetValue(GlyphProperty);

    public static void SetGlyph(BindableObject bindable, string? glyph) => bindable.SetValue(GlyphProperty, glyph);
}
