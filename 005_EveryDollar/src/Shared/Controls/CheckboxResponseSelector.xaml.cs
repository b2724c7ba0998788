/*
 * Keeps a list of checked strings in sync with the CheckboxSelectionCard children of this vertical
 * stack. Each card invokes SelectionChangedCommand, which treats the card's binding context as its
 * string and adds it to or removes it from CurrentSelection. When the binding context changes,
 * cards whose text already appears in CurrentSelection are marked selected.
 */
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Layouts;
using System.Collections.Generic;
using System.Linq;

namespace EveryDollar.Shared.Controls;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class CheckboxResponseSelector : VerticalStackLayout
{
    // This is the list of selections passed in by the parent
    public static readonly BindableProperty SelectionsProperty =
    BindableProperty.Create(nameof(Selections), typeof(List<string?>), typeof(RadioResponseSelector), default(List<string?>),
        BindingMode.OneWay);

    /// <summary>
    /// Two-way, so the parent receives the edited list; the empty default lets the Contains checks
    /// run before anything is bound.
    /// </summary>
    public static readonly BindableProperty CurrentSelectionProperty = BindableProperty.Create(
        nameof(CurrentSelection),
        typeof(List<string?>),
        typeof(RadioResponseSelector),
        defaultValue: new List<string?>(),
        defaultBindingMode: BindingMode.TwoWay);

    public IRelayCommand<CheckboxSelectionCard> SelectionChangedCommand { get; }

    public CheckboxResponseSelector()
    {
        // Create a command for selection changes that passes the CheckboxSelectionCard directly
        SelectionChangedCommand = new RelayCommand<CheckboxSelectionCard>(OnSelectionChanged);
        InitializeComponent();
    }

    public List<string> Selections
    {
        get => (List<string?>)GetValue(SelectionsProperty);
        set => SetValue(SelectionsProperty, value);
    }

    public List<string> CurrentSelection
    {
        get => (List<string?>)GetValue(CurrentSelectionProperty);
        set => SetValue(CurrentSelectionProperty, value);
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        UpdateCardsState();
    }

    /// <summary>
    /// Only turns cards on: cards that are already selected, and cards whose text is absent from
    /// CurrentSelection, are left as they are.
    /// </summary>
    private void UpdateCardsState()
    {
        foreach (var child in this.Children)
        {
            if (child is CheckboxSelectionCard card)
            {
                if (!card.IsSelected && CurrentSelection.Contains(card.Text))
                {
                    card.IsSelected = true;
                }
            }
        }
    }

    private void OnSelectionChanged(CheckboxSelectionCard card)
    {
        // Get the direct selection from the card's binding context
        var selection = (string?)card.BindingContext;
        if (card.IsSelected && !CurrentSelection.Contains(selection))
        {
            // Add to current selection
            CurrentSelection = CurrentSelection.Concat([selection]).ToList();
        }
        else if (!card.IsSelected && CurrentSelection.Contains(selection))
        {
            // Remove from current selection
            CurrentSelection = CurrentSelection.Where(s => s != selection).ToList();
        }
    }
}
