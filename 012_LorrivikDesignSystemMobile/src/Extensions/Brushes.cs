using Lorrivik.DesignSystem.Mobile.Symbols;

namespace Lorrivik.DesignSystem.Mobile.Extensions;

/// <summary>
/// Lets markup give the color as content.
/// </summary>
[ContentProperty(nameof(Color))]
public class Brushes : IMarkupExtension<Brush> {
    
    /// <summary>
    /// Built once from Colors.Values at type initialization, so every use of a palette color
    /// returns the same shared brush instance.
    /// </summary>
    internal static readonly Dictionary<RdsColors, Brush> Values =
        Colors.Values.ToDictionary(entry => entry.Key, entry => (Brush)new SolidColorBrush(entry.Value));
    
    public RdsColors Color { get; set; }

    /// <summary>
    /// Every token has an entry in Colors.Values (a placeholder where the palette has none).
    /// </summary>
    public Brush ProvideValue(IServiceProvider serviceProvider) => Values[Color];

    object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) =>
        ProvideValue(serviceProvider);
}
