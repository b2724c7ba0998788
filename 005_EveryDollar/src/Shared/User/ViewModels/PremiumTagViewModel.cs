/*
 * Exposes the app feature flag for premium tags as ShowPremiumTags and re-raises its change
 * notification under that name, so bindings refresh when the flag flips.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System.ComponentModel;
using EveryDollar.Common;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Shared.User.ViewModels;

public class PremiumTagViewModel : ObservableObject, IDisposable
{
    private readonly IAppFeatures appFeatures;

    public PremiumTagViewModel(IAppFeatures appFeatures)
    {
        this.appFeatures = appFeatures;
        this.appFeatures.PropertyChanged += this.OnShowPremiumTagsPropertyChanged;
    }

    public bool ShowPremiumTags => this.appFeatures.IsPremiumTagsEnabled;

    public void Dispose()
    {
        // Detaches from the feature object, whose event would otherwise keep this view model
        // reachable and still receiving changes.
        this.appFeatures.PropertyChanged -= this.OnShowPremiumTagsPropertyChanged;
        GC.SuppressFinalize(this);
    }

    private void OnShowPremiumTagsPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(this.appFeatures.IsPremiumTagsEnabled))
        {
            this.OnPropertyChanged(nameof(this.ShowPremiumTags));
        }
    }
}
