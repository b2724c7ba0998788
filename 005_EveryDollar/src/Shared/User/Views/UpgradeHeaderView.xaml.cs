/*
 * A header grid exposing a two-way HasTrial flag and a close command that goes back one Shell
 * page, logging instead of throwing if that fails.
 */
using CommunityToolkit.Mvvm.Input;
using Lorrivik.Logging.Loggers.Mobile;

namespace EveryDollar.Shared.User.Views;

using System;
using System.Threading.Tasks;

using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;

using Controls;
using EveryDollar.Shared.Controls.Buttons;

[XamlCompilationAttribute(XamlCompilationOptions.Compile)]
public partial class UpgradeHeaderView : Grid 
{
    public IAsyncRelayCommand CloseCommand { get; }

    public UpgradeHeaderView() 
    {
        // Set before InitializeComponent since this property raises no change notification for
        // bindings made during loading.
        CloseCommand = new AsyncRelayCommand(CloseModalAsync);
        InitializeComponent();
    }

    /// <summary>
    /// TwoWay by default, so bindings also push values set here back to their source.
    /// </summary>
    public static readonly BindableProperty HasTrialProperty =  BindableProperty.Create(
        propertyName: "HasTrial",
        returnType: typeof(bool),
        declaringType: typeof(UpgradeHeaderView),
        defaultValue: false,
        defaultBindingMode: BindingMode.TwoWay);

    public bool HasTrial
    {
        get => (bool)GetValue(HasTrialProperty);
        set => SetValue(HasTrialProperty, value);
    }

    #region Private Methods

    private async Task CloseModalAsync()
    {
        try
        {
            await Shell.Current.GoToAsync("..");
        }
        catch(Exception exception)
        {
            // Logged and swallowed so a failed navigation doesn't fault the command.
            exception.LogException();
        }
    }

    #endregion Private Methods
}
