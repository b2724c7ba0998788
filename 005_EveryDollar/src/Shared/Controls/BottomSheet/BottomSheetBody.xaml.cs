/*
 * Defines a content view whose header and subheader can each be set or bound either as plain text
 * or as a formatted string, with every value kept in a bindable property so that code and bindings
 * read and write the same store.
 */
namespace EveryDollar.Shared.Controls.BottomSheet;

/// <summary>
/// Control exposes common bottom sheet properties such as header, body text, and buttons
/// </summary>
public partial class BottomSheetBody : ContentView
{
    /// <summary>
    /// Each registration uses nameof of its wrapper property so that bindings by name resolve, and
    /// all defaults are null, so an unset header or subheader reads back as null.
    /// </summary>
    public static readonly BindableProperty HeaderProperty = BindableProperty.Create(nameof(Header), typeof(string), typeof(BottomSheetBody), default(string));
    public static readonly BindableProperty FormattedHeaderProperty = BindableProperty.Create(nameof(FormattedHeader), typeof(FormattedString), typeof(BottomSheetBody), default(FormattedString));
    public static readonly BindableProperty SubHeaderProperty = BindableProperty.Create(nameof(SubHeader), typeof(string), typeof(BottomSheetBody), default(string));
    public static readonly BindableProperty FormattedSubHeaderProperty = BindableProperty.Create(nameof(FormattedSubHeader), typeof(FormattedString), typeof(BottomSheetBody), default(FormattedString));

    public BottomSheetBody()
    {
        // Loads the paired XAML markup into this view.
        InitializeComponent();
    }

    public string Header
    {
        // The cast matches the string type given at registration, so a null value passes through
        // unchanged.
        get => (string)GetValue(HeaderProperty);
        set => SetValue(HeaderProperty, value);
    }

    /// <summary>
    /// The plain and formatted variants are separate properties, and setting one does not clear or
    /// change the other.
    /// </summary>
    public FormattedString FormattedHeader
    {
        get => (FormattedString)GetValue(FormattedHeaderProperty);
        set => SetValue(FormattedHeaderProperty, value);
    }

    public string SubHeader
    {
        get => (string)GetValue(SubHeaderProperty);
        set => SetValue(SubHeaderProperty, value);
    }

    public FormattedString FormattedSubHeader
    {
        get => (FormattedString)GetValue(FormattedSubHeaderProperty);
        set => SetValue(FormattedSubHeaderProperty, value);
    }
}
