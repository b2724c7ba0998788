/*
 * Gives the card rounded corners and, when its call-to-action command runs, navigates the current
 * Shell to the upgrade primer page inside the shared error handler.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Shared.ErrorHandling;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Domains.Profile.Pages.Learn;

public partial class LearnAscensionCard
{
	public LearnAscensionCard()
	{
		InitializeComponent();

		// Set after InitializeComponent, which creates the referenced element.
		LearnAscensionCardRef.StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle
		{
			CornerRadius = RdsRadius.Radius2.ToRadius()
		};
	}

	/// <summary>
	/// The toolkit generates a LearnCtaTappedCommand property for XAML to bind to.
	/// </summary>
	[RelayCommand]
	private static async Task OnLearnCtaTappedAsync()
	{
		await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
		{
			await Microsoft.Maui.Controls.Shell.Current.GoToAsync("UpgradePrimerPage");
		});
	}
}
