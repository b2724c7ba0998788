using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;

using EveryDollar.Domains.Dashboard.ViewModels.Components;
using EveryDollar.Shared.Controls;
using EveryDollar.Shared.Converters;

using Lorrivik.DesignSystem;
using Syncfusion.Maui.ListView;

namespace EveryDollar.Domains.Dashboard.Templates;

/// <summary>
/// Represents a UI template component that visualizes a wheel of happiness display, combining labels and colors for
/// each group.
/// </summary>
public partial class WheelOfHappinessComponentTemplate : LorrivikCard
{
    
}
