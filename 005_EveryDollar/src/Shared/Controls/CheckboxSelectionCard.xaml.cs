/*
 * Code-behind for a tappable selection card. A tap flips IsSelected, whose change callback moves
 * the card to the "Selected" or "Unselected" visual state. The bound SelectedCommand then runs
 * with the card itself as its parameter, so a view model can read the card's new IsSelected and
 * Text.
 */
using CommunityToolkit.Mvvm.Input;

namespace EveryDollar.Shared.Controls;

public partial class CheckboxSelectionCard
{
	public static readonly BindableProperty IsSelectedProperty = BindableProperty.CreateAttached(
		"IsSelected",
		typeof(bool),
		typeof(LorrivikCheckbox),
		false,
		BindingMode.TwoWay,
		propertyChanged: OnIsSelectedChanged);

    private static void OnIsSelectedChanged(BindableObject bindable, object oldValue, object newValue)
    {
        // A null or non-bool new value counts as false, so the card falls back to the Unselected
        // state.
        VisualStateManager.GoToState((CheckboxSelectionCard)bindable, (newValue as bool? ?? false) ? SelectedVisualState : UnselectedVisualState);
    }

    public static readonly BindableProperty TextProperty = BindableProperty.Create(
		"Text",
		typeof(string),
		typeof(CheckboxSelectionCard),
		string.Empty,
		BindingMode.OneWay);

    public static readonly BindableProperty SelectedCommandProperty = BindableProperty.Create(
		"SelectedCommand",
		typeof(IRelayCommand<CheckboxSelectionCard>),
		typeof(CheckboxSelectionCard),
		default(IRelayCommand<CheckboxSelectionCard>),
		BindingMode.OneWay);

	/// <summary>
	/// GoToState looks these names up among the card's visual states.
	/// </summary>
	private const string SelectedVisualState = "Selected";
	private const string UnselectedVisualState = "Unselected";

	public CheckboxSelectionCard()
	{
		InitializeComponent();
	}

	public IRelayCommand<CheckboxSelectionCard> SelectedCommand
	{
		get => (IRelayCommand<CheckboxSelectionCard>)GetValue(SelectedCommandProperty);
		set => SetValue(SelectedCommandProperty, value);
	}

	public bool IsSelected
	{
		get => (bool)GetValue(IsSelectedProperty);
		set => SetValue(IsSelectedProperty, value);
	}

	public string Text
	{
		get => (string)GetValue(TextProperty);
		set => SetValue(TextProperty, value);
	}

	private void OnTapped(object? sender, EventArgs e)
	{
        // The toggle runs before Execute, so the command sees the updated IsSelected. With no
        // command bound, only the visual state changes.
        IsSelected = !IsSelected;
        SelectedCommand?.Execute(this);
	}
}
