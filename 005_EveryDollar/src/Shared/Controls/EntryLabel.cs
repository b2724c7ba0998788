/*
 * An Entry that shows a fixed color while all of its text is selected and otherwise keeps its
 * normal text color. baseTextColor is the shared state: OnPropertyChanged records it, and
 * OnTextChanged and the Unfocused handler restore it. Completed removes focus, which triggers that
 * restore. Dispose detaches both handlers.
 */
using System;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Platform;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Lorrivik.DesignSystem.Mobile.Extensions;

namespace EveryDollar.Shared.Controls;

public class EntryLabel: Entry, IDisposable
{
    private static readonly BindableProperty ShowDoneButtonProperty =
        BindableProperty.Create(
            propertyName: nameof(ShowDoneButton),
            returnType: typeof(bool),
            declaringType: typeof(EntryLabel)!,
            propertyChanged: null,
            defaultValue: true);

    private static readonly BindableProperty SelectAllOnFocusProperty =
        BindableProperty.Create(
            propertyName: nameof(SelectAllOnFocusProperty),
            returnType: typeof(bool),
            declaringType: typeof(EntryLabel)!,
            propertyChanged: null,
            defaultValue: true);

    private static readonly BindableProperty DisabledTextColorProperty = BindableProperty.Create(
        propertyName: nameof(DisabledTextColorProperty),
        returnType: typeof(Color),
        declaringType: typeof(EntryLabel)!,
        propertyChanged: null,
        defaultValue: RdsColors.ForegroundDisabled.ToColor());

    private static readonly Color SelectedTextColor = RdsColors.ForegroundDefault.ToColor();

    /// <summary>
    /// Last text color seen outside a full selection; restores are skipped while it is null.
    /// </summary>
    private Color? baseTextColor;

    public EntryLabel()
    {
        baseTextColor = TextColor;
        this.Unfocused += RestoreColor;
        this.Completed += OnEntryCompleted;
    }

    public bool ShowDoneButton
    {
        get => (bool) this.GetValue(ShowDoneButtonProperty);
        set => this.SetValue(ShowDoneButtonProperty, value);
    }

    public bool SelectAllOnFocus
    {
        get => (bool) this.GetValue(SelectAllOnFocusProperty);
        set => this.SetValue(SelectAllOnFocusProperty, value);
    }

    public Color DisabledTextColor
    {
        get => (Color) this.GetValue(DisabledTextColorProperty);
        set => this.SetValue(DisabledTextColorProperty, value);
    }

    protected override void OnPropertyChanged(string? propertyName = null)
    {
        base.OnPropertyChanged(propertyName);
        // The SelectionLength test keeps the selected color from being recorded as the base: with
        // Text "abc" and SelectionLength 3, setting SelectedTextColor below is not stored here.
        if (propertyName == Entry.TextColorProperty.PropertyName 
            && SelectionLength != Text?.Length // selecting all text changes text color
            && !Equals(TextColor, baseTextColor))
        {
            baseTextColor = TextColor;
        }
        else if (propertyName == Entry.SelectionLengthProperty.PropertyName
                 && SelectionLength == Text?.Length 
                 && !Equals(TextColor, SelectedTextColor))
        {
            // Selecting all text, such as 3 characters of "abc", switches to the fixed selected
            // color; the Equals guard avoids redundant sets.
            TextColor = SelectedTextColor;
        }
    }

    protected override void OnTextChanged(string oldValue, string newValue)
    {
        base.OnTextChanged(oldValue, newValue);
        // After an edit the selection is usually partial, so the base color returns; with null
        // Text, Text?.Length is null and never equals SelectionLength.
        if (SelectionLength != Text?.Length 
            && baseTextColor != null
            && !Equals(TextColor, baseTextColor))
        {
            TextColor = baseTextColor;
        }
    }

    private void RestoreColor(object? sender, FocusEventArgs e)
    {
        if (baseTextColor != null
            && !Equals(TextColor, baseTextColor))
        {
            TextColor = baseTextColor;
        }
    }

    private void OnEntryCompleted(object? sender, EventArgs e)
    {
        this.Unfocus();
    }

    public virtual void Dispose()
    {
        this.Unfocused -= RestoreColor;
        this.Completed -= OnEntryCompleted;
        GC.SuppressFinalize(this);
    }
}
