using System.ComponentModel;
using EveryDollar.Common;
using Microsoft.Extensions.DependencyInjection;
using Thickness = Microsoft.Maui.Thickness;

namespace EveryDollar.Shared.Controls.KeyboardBar;

public partial class KeyboardBarView
{
    private readonly IKeyboardVisibilityService keyboardVisibilityService = Startup.ServiceProvider.GetRequiredService<IKeyboardVisibilityService>();
    
    public KeyboardBarView()
    {
        InitializeComponent();
        InitializePlatform();
    }
    
    public Thickness KeyboardMargin
    {
        get
        {
#if IOS
            return new Thickness(0, 0, 0, 0);
#else
            if (!keyboardVisibilityService.KeyboardVisibilityAttributes.IsVisible)
            {
                return new Thickness(0, 0, 0, 0);
            }

            return new Thickness(0, 0, 0, SafeKeyboardHeight);
#endif
        }
    }
    
    private double SafeKeyboardHeight => keyboardVisibilityService.KeyboardVisibilityAttributes.Height - GetSafeAreaOffset();

    private double GetSafeAreaOffset()
    {
#if IOS
        var page = FindParentPage();

        if (page != null)
        {
            return page.On<Microsoft.Maui.Controls.PlatformConfiguration.iOS>().SafeAreaInsets().Bottom;
        }
#endif

        return 0;
    }
    
    private void InitializePlatform()
    {
        keyboardVisibilityService.PropertyChanged += OnKeyboardVisibilityServicePropertyChanged;
        PropertyChanged += HandlePropertyChanged;
    }

    private Page? FindParentPage()
    {
        Element current = Parent;

        while (current is not null and not Page)
        {
            current = current.Parent;
        }

        return current as Page;
    }

    private void PerformAnimation()
    {
        if (IsVisible)
        {
            this.FadeTo(1, keyboardVisibilityService.KeyboardVisibilityAttributes.AnimationDuration, Easing.CubicOut);
            return;
        }
        
        this.FadeTo(0, keyboardVisibilityService.KeyboardVisibilityAttributes.AnimationDuration, Easing.CubicIn);
    }
    
    private void HandlePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // after the content loads for the first time, we want to perform animation on appearing
        if (e.PropertyName == VisualElement.IsVisibleProperty.PropertyName && Opacity == 0)
        {
            PerformAnimation();
        }
    }

    private void OnKeyboardVisibilityServicePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(keyboardVisibilityService.KeyboardVisibilityAttributes))
        {
            OnPropertyChanged(nameof(KeyboardMargin));
            PerformAnimation();
        }
    }
}
