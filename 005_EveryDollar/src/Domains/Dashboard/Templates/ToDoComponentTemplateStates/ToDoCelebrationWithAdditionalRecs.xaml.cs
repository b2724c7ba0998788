/*
 * Defines a .NET MAUI content view whose layout is loaded from its paired XAML markup.
 */
using Microsoft.Maui.Controls;

namespace EveryDollar.Domains.Dashboard.Templates.ToDoComponentTemplateStates;

public partial class ToDoCelebrationWithAdditionalRecs : ContentView
{
	public ToDoCelebrationWithAdditionalRecs()
	{
		// Builds the child elements declared in the XAML.
		InitializeComponent();
	}
}
