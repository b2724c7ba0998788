using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;

namespace EveryDollar.Shared.Services;

/// <summary>
/// Publishes the soft keyboard's state; the platform reports it through <see cref="OnKeyboardChanged" />.
/// </summary>
public class KeyboardVisibilityService : ObservableObject, IKeyboardVisibilityService
{
    private KeyboardVisibilityAttributes keyboardVisibilityAttributes = new();

    public KeyboardVisibilityAttributes KeyboardVisibilityAttributes
    {
        get => keyboardVisibilityAttributes;
        private set => SetProperty(ref keyboardVisibilityAttributes, value);
    }

    public void OnKeyboardChanged(KeyboardVisibilityAttributes attributes) => KeyboardVisibilityAttributes = attributes;

    public void Dispose()
    {
    }
}
