/*
 * Shows a list of radio option cards and keeps one chosen option in a two-way bindable property.
 * When the option list or the selection changes, it checks the cards in its vertical stack to
 * match the bound selection. This sync runs once. After that, card check events write the card's
 * option back to CurrentSelection.
 */
using Microsoft.Maui.Controls;

namespace EveryDollar.Shared.Controls;

using EveryDollar.Shared.Controls.RadioSelection;

public partial class RadioResponseSelector : ContentView
{
    /// <summary>
    /// One-way, so the control never pushes list changes back to the source.
    /// </summary>
    public static readonly BindableProperty SelectionsProperty =
        BindableProperty.Create(
            nameof(Selections),
            typeof(List<RadioButtonOption>),
            typeof(RadioResponseSelector), defaultBindingMode: BindingMode.OneWay);

    /// <summary>
    /// Two-way so that a card picked by the user flows back to the bound source.
    /// </summary>
    public static readonly BindableProperty CurrentSelectionProperty =
        BindableProperty.Create(
            nameof(CurrentSelection),
            typeof(RadioButtonOption),
            typeof(RadioResponseSelector), defaultBindingMode: BindingMode.TwoWay);

    public static readonly BindableProperty SpacingProperty =
        BindableProperty.Create(
            nameof(Spacing),
            typeof(int),
            typeof(RadioResponseSelector),
            8);

    public RadioResponseSelector()
    {
        InitializeComponent();
    }

    public List<RadioButtonOption> Selections
    {
        get => (List<RadioButtonOption>)GetValue(SelectionsProperty);
        set => SetValue(SelectionsProperty, value);
    }

    public RadioButtonOption CurrentSelection
    {
        get => (RadioButtonOption)GetValue(CurrentSelectionProperty);
        set => SetValue(CurrentSelectionProperty, value);
    }

    public int Spacing
    {
        get => (int)GetValue(SpacingProperty);
        set => SetValue(SpacingProperty, value);
    }

    protected override void OnPropertyChanged(string propertyName = null)
    {
        base.OnPropertyChanged(propertyName);
        // Either property may be applied first by bindings, so both trigger a sync attempt.
        if (propertyName == CurrentSelectionProperty.PropertyName ||
            propertyName == SelectionsProperty.PropertyName)
        {
            SetInitialSelection();
        }
    }

    private void SetInitialSelection()
    {
        // The sync runs only once; later changes come from card events instead.
        if (IsInitialSelectionSet)
        {
            return;
        }

        if (CurrentSelection == null)
        {
            // With no selection to show, the cards are left as they are and the sync counts as
            // done.
            IsInitialSelectionSet = true;
            return;
        }

        var selectionCards = ((VerticalStackLayout)Content).Children;
        // Cards may not exist yet when bindings apply, so the flag stays false and a later
        // property change retries.
        if (selectionCards.Count == 0)
        {
            return;
        }

        foreach (var card in selectionCards)
        {
            if (card is RadioSelectionCard radioButtonCard &&
                radioButtonCard.BindingContext is RadioButtonOption selection)
            {
                // Checks the card whose option equals the current selection and unchecks the rest.
                radioButtonCard.IsChecked = selection == CurrentSelection;
            }
        }

        IsInitialSelectionSet = true;
    }

    private bool IsInitialSelectionSet { get; set; }

    private void OnCheckedChanged(object sender, CheckedChangedEventArgs e)
    {
        // Senders without a RadioButtonOption binding context are ignored.
        if (sender is VisualElement element)
        {
            if (element.BindingContext is RadioButtonOption selection)
            {
                CurrentSelection = selection;
            }
        }
    }
}
