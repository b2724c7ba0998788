/*
 * A Grid whose layout comes from its compiled XAML; it exposes one bindable ICommand,
 * DismissCommand, that callers set or bind from outside.
 */
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors;
using System.Windows.Input;

namespace EveryDollar.Shared.Controls;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class DismissSwipeTemplateGrid : Grid
{
    public static readonly BindableProperty DismissCommandProperty =
        BindableProperty.Create(nameof(DismissCommand),
            typeof(ICommand),
            typeof(DismissSwipeTemplateGrid));

    public DismissSwipeTemplateGrid()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Reads and writes go through DismissCommandProperty, so bindings and direct sets share one
    /// value, which is null until set.
    /// </summary>
    public ICommand DismissCommand
    {
        get => (ICommand)GetValue(DismissCommandProperty);
        set => SetValue(DismissCommandProperty, value);
    }
}
