/*
 * Collects bottom sheet settings through chained With calls and turns them into a
 * BottomSheetModalOptions record with Build. Each With method overwrites one field and returns the
 * same builder, so a later call for the same setting wins. Anything never set stays null in the
 * result.
 */
using EveryDollar.Shared.Controls.BottomSheet;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Microsoft.Maui.Controls;
using SkiaSharp;

namespace EveryDollar.Shared.Controls.BottomSheet;

public class BottomSheetModalOptionsBuilder
{
    /// <summary>
    /// No checks are made on these values: a plain and a formatted header can both be set, and both
    /// are passed on unchanged.
    /// </summary>
    private string? firstIcon;
    private string? secondIcon;
    private string? header;
    private FormattedString? formattedHeader;
    private string? subHeader;
    private FormattedString? formattedSubHeader;
    private string? actionText;
    private RdsButtonAppearance? actionAppearance;
    private OnCloseAction? onClose;
    private OnCloseAction? onExecute;
    private ContentView? body;

    public BottomSheetModalOptionsBuilder WithFirstIcon(string value)
    {
        firstIcon = value;
        return this;
    }

    public BottomSheetModalOptionsBuilder WithSecondIcon(string value)
    {
        secondIcon = value;
        return this;
    }

    /// <summary>
    /// The view is stored by reference, so the built options share the same instance.
    /// </summary>
    public BottomSheetModalOptionsBuilder WithBody(ContentView body)
    {
        this.body = body;
        return this;
    }

    public BottomSheetModalOptionsBuilder WithHeader(string value)
    {
        header = value;
        return this;
    }

    public BottomSheetModalOptionsBuilder WithFormattedHeader(FormattedString value)
    {
        formattedHeader = value;
        return this;
    }

    public BottomSheetModalOptionsBuilder WithSubHeader(string value)
    {
        subHeader = value;
        return this;
    }

    public BottomSheetModalOptionsBuilder WithFormattedSubHeader(FormattedString value)
    {
        formattedSubHeader = value;
        return this;
    }

    public BottomSheetModalOptionsBuilder WithActionText(string value)
    {
        actionText = value;
        return this;
    }

    public BottomSheetModalOptionsBuilder WithActionAppearance(RdsButtonAppearance value)
    {
        actionAppearance = value;
        return this;
    }

    public BottomSheetModalOptionsBuilder WithOnClose(OnCloseAction value)
    {
        onClose = value;
        return this;
    }

    public BottomSheetModalOptionsBuilder WithOnExecute(OnCloseAction value)
    {
        onExecute = value;
        return this;
    }

    /// <summary>
    /// Each call creates a new record from the current fields, so the builder can be reused.
    /// Building, changing the header and building again gives two options that differ only in
    /// Header.
    /// </summary>
    public BottomSheetModalOptions Build() => new()
    {
        FirstIcon = firstIcon,
        SecondIcon = secondIcon,
        Header = header,
        FormattedHeader = formattedHeader,
        SubHeader = subHeader,
        FormattedSubHeader = formattedSubHeader,
        Body = body,
        ActionText = actionText,
        ActionAppearance = actionAppearance,
        OnClose = onClose,
        OnExecute = onExecute
    };
}
