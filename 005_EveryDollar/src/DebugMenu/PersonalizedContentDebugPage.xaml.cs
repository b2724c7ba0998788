/*
 * A debug page whose tap commands push pages onto the current Shell navigation stack: a unit debug
 * page keyed by a fixed identifier string for each of three entries, or a lesson library debug
 * page.
 */
#region Usings

using CommunityToolkit.Mvvm.Input;
using EveryDollar.Shared.PersonalizedContent.Models;
using Microsoft.Maui.Controls;
using System.Diagnostics.CodeAnalysis;

#endregion Usings

namespace EveryDollar.DebugMenu;

public partial class PersonalizedContentDebugPage : ContentPage
{
	public PersonalizedContentDebugPage()
	{
		InitializeComponent();
	}

	/// <summary>
	/// The toolkit generates a bindable command from each attributed method, named by dropping the
	/// On prefix and the Async suffix, so this one becomes UnifiedPlaylistTappedCommand.
	/// </summary>
	[RelayCommand]
	private static async Task OnUnifiedPlaylistTappedAsync(UnitRecord unitRecord)
	{
		await Shell.Current.Navigation.PushAsync(new PersonalizedContentUnitDebugPage("unified-playlist"));
	}

	[RelayCommand]
	private static async Task OnPlaygroundTappedAsync(UnitRecord unitRecord)
	{
		await Shell.Current.Navigation.PushAsync(new PersonalizedContentUnitDebugPage("alexs-playground"));
	}

	[RelayCommand]
	private static async Task OnPersonalizedContentPlaygroundTappedAsync(UnitRecord unitRecord)
	{
		await Shell.Current.Navigation.PushAsync(new PersonalizedContentUnitDebugPage("personalized-content-squad-playground"));
	}

	[RelayCommand]
	private static async Task OnLessonLibraryTappedAsync()
	{
		await Shell.Current.Navigation.PushAsync(new LessonLibraryDebugPage());
	}
}
