/*
 * Code-behind for a compiled XAML grid that adds a one-way bindable DeleteCommand for its markup
 * or parent to bind; the constructor only loads the XAML through InitializeComponent.
 */
using System.Windows.Input;
using Microsoft.Maui.Controls.Xaml;
using Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors;

namespace EveryDollar.Shared.Controls;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class DeleteSwipeTemplateGrid
{
    /// <summary>
    /// No default value is given, so the command is null until bound.
    /// </summary>
    public static readonly BindableProperty DeleteCommandProperty = BindableProperty.Create(propertyName: "DeleteCommand", returnType: typeof(ICommand), defaultBindingMode: BindingMode.OneWay, declaringType: typeof(DeleteSwipeTemplateGrid));

    public DeleteSwipeTemplateGrid()
    {
        InitializeComponent();
    }

    public ICommand DeleteCommand
    {
        get => (ICommand)GetValue(DeleteCommandProperty);
        set => SetValue(DeleteCommandProperty, value);
    }
}
