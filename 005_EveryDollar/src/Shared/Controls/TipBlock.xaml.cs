/*
 * A tip control that hides itself once the user has closed it, by recording the dismissal in local
 * storage. Visibility is recalculated whenever FlagKey, HideOnce or IsVisibleBindable changes.
 * Text is only stored for binding. Closing saves FlagKey when HideOnce is true, so later instances
 * with the same key start hidden.
 */
using System.Globalization;
using EveryDollar.Shared.LocalStorage;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Shared.Controls;

public partial class TipBlock
{
    public static readonly BindableProperty FlagKeyProperty = BindableProperty.Create(nameof(FlagKey), typeof(string),
        typeof(TipBlock), null, BindingMode.TwoWay, null, FlagKeyPropertyChanged);

    public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text),
        typeof(FormattedString), typeof(TipBlock), null, BindingMode.TwoWay);

    public static readonly BindableProperty HideOnceProperty = BindableProperty.Create(nameof(HideOnce), typeof(bool),
        typeof(TipBlock), true, BindingMode.TwoWay, null, OnVisibilityChange);

    public static readonly BindableProperty IsVisibleBindableProperty = BindableProperty.Create(nameof(IsVisibleBindable), 
        typeof(bool), typeof(TipBlock), true, BindingMode.TwoWay, null, OnVisibilityChange);

    private readonly ILocalStorage localStorageService;

    public TipBlock()
    {
        InitializeComponent();
        // The service is resolved from the static provider, so Startup.ServiceProvider must
        // already be built before any TipBlock is constructed.
        localStorageService = Startup.ServiceProvider.GetRequiredService<ILocalStorage>();
    }

    private static void OnVisibilityChange(BindableObject bindable, object? oldvalue, object? newvalue) => 
        ((TipBlock)bindable).UpdateVisibility();

    public bool IsVisibleBindable
    {
        get => (bool)GetValue(IsVisibleBindableProperty);
        set => SetValue(IsVisibleBindableProperty, value);
    }

    public string? FlagKey
    {
        get => (string?)GetValue(FlagKeyProperty);
        set => SetValue(FlagKeyProperty, value);
    }

    public FormattedString Text
    {
        get => (FormattedString)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    public bool HideOnce
    {
        get => (bool)GetValue(HideOnceProperty);
        set => SetValue(HideOnceProperty, value);
    }

    private static void FlagKeyPropertyChanged(BindableObject bindable, object? oldvalue, object? newvalue) => 
        (bindable as TipBlock)?.UpdateVisibility();

    private void UpdateVisibility() =>
        IsVisible = (string.IsNullOrEmpty(FlagKey) || !localStorageService.ContainsKey(FlagKey) || !HideOnce) && IsVisibleBindable;

    async void Close(object sender, EventArgs e)
    {
        // Without a key, closing does nothing and the tip stays visible.
        if (string.IsNullOrEmpty(FlagKey))
        {
            return;
        }

        if (HideOnce)
        {
            await localStorageService.Save(FlagKey, DateTime.MinValue.ToString(CultureInfo.CurrentCulture));
        }

        // When HideOnce is false, the tip is hidden only on this instance. Any later property
        // change reruns UpdateVisibility and can show it again.
        IsVisible = false;
    }
}
