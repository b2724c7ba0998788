/*
 * Shows one onboarding goal as a tappable card built on Grid, with bindable properties so a parent
 * page can set its goal, selected state, background colour and selection command. A tap passes
 * this card's goal to the bound command, leaving selection to the parent.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.Onboarding.Models;

using Microsoft.Maui.Graphics;

namespace EveryDollar.Domains.Onboarding.Views;

public partial class OnboardingGoalCard : Grid
{
	/// <summary>
	/// Defaults to PayOffDebt, so a card with no bound goal reports that goal when tapped.
	/// </summary>
	public static readonly BindableProperty OnboardingGoalProperty = BindableProperty.Create(
		nameof(OnboardingGoal),
		typeof(OnboardingGoal),
		typeof(OnboardingGoalCard),
		OnboardingGoal.PayOffDebt,
		BindingMode.OneWay);

	public static readonly BindableProperty IsSelectedProperty = BindableProperty.Create(
		nameof(IsSelected),
		typeof(bool),
		typeof(OnboardingGoalCard),
		false,
		BindingMode.OneWay);

	/// <summary>
	/// The default is null; with no command bound, a tap does nothing because of the
	/// null-conditional call below.
	/// </summary>
	public static readonly BindableProperty SelectionCommandProperty = BindableProperty.Create(
		nameof(SelectionCommand),
		typeof(IRelayCommand<OnboardingGoal>),
		typeof(OnboardingGoalCard),
		default(IRelayCommand),
		BindingMode.OneWay);

	public static readonly BindableProperty BackgroundColorProperty = BindableProperty.Create(
		nameof(BackgroundColor),
		typeof(Color),
		typeof(OnboardingGoalCard),
		Colors.White,
		BindingMode.OneWay);

	public OnboardingGoalCard()
	{
		InitializeComponent();
	}

	public OnboardingGoal OnboardingGoal
	{
		get => (OnboardingGoal)GetValue(OnboardingGoalProperty);
		set => SetValue(OnboardingGoalProperty, value);
	}

	public Color BackgroundColor
	{
		get => (Color)GetValue(BackgroundColorProperty);
		set => SetValue(BackgroundColorProperty, value);
	}

	public bool IsSelected
	{
		get => (bool)GetValue(IsSelectedProperty);
		set => SetValue(IsSelectedProperty, value);
	}

	public IRelayCommand<OnboardingGoal> SelectionCommand
	{
		get => (IRelayCommand<OnboardingGoal>)GetValue(SelectionCommandProperty);
		set => SetValue(SelectionCommandProperty, value);
	}

	/// <summary>
	/// The toolkit generates an OnboardingCardTappedCommand property from this method.
	/// </summary>
	[RelayCommand]
	private void OnboardingCardTapped()
	{
		this.SelectionCommand?.Execute(this.OnboardingGoal);
	}
}
