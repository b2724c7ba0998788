using System.Collections;

namespace EveryDollar.Domains.Insights.Controls;

/// <summary>
/// The drop-down of the insights cards: a picker over ItemsSource whose SelectedItem follows the
/// choice both ways, raising SelectionChanged when another item is picked.
/// </summary>
public class InsightsPickerView : ContentView
{
    public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IList), typeof(InsightsPickerView));

    public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(InsightsPickerView),
        defaultBindingMode: BindingMode.TwoWay);

    public static readonly BindableProperty IsPickerEnabledProperty = BindableProperty.Create(nameof(IsPickerEnabled), typeof(bool), typeof(InsightsPickerView), true);

    public event EventHandler<InsightsPickerSelectionChangedEventArgs> SelectionChanged;

    public InsightsPickerView()
    {
        var picker = new Picker();
        picker.SetBinding(Picker.ItemsSourceProperty, new Binding(nameof(ItemsSource), source: this));
        picker.SetBinding(Picker.SelectedItemProperty, new Binding(nameof(SelectedItem), BindingMode.TwoWay, source: this));
        picker.SetBinding(IsEnabledProperty, new Binding(nameof(IsPickerEnabled), source: this));
        picker.SelectedIndexChanged += (_, _) =>
        {
            if (picker.SelectedItem != null)
            {
                SelectionChanged?.Invoke(this, new InsightsPickerSelectionChangedEventArgs(picker.SelectedItem));
            }
        };
        Content = picker;
    }

    public IList ItemsSource
    {
        get => (IList)GetValue(ItemsSourceProperty);
        set => SetValue(ItemsSourceProperty, value);
    }

    public object SelectedItem
    {
        get => GetValue(SelectedItemProperty);
        set => SetValue(SelectedItemProperty, value);
    }

    public bool IsPickerEnabled
    {
        get => (bool)GetValue(IsPickerEnabledProperty);
        set => SetValue(IsPickerEnabledProperty, value);
    }

    /// <summary>The name of the items' property to show; the cards' items are strings, shown as they are.</summary>
    public string DisplayName { get; set; }
}
