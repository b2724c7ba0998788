/*
 * Exposes the bank-connect feature flag and re-raises its change notification, using a handler
 * that the constructor subscribes to IAppFeatures.PropertyChanged. Dispose removes that handler.
 * Until it is called, appFeatures keeps a reference to this view model.
 */
using System;
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;

namespace EveryDollar.Domains.BankConnect.ViewModels;

public sealed class EmptyAccountsViewModel : ObservableObject, IDisposable
{
    private readonly IAppFeatures appFeatures;

    public EmptyAccountsViewModel(IAppFeatures appFeatures)
    {
        this.appFeatures = appFeatures;
        this.appFeatures.PropertyChanged += this.OnAppFeaturesPropertyChanged;
    }

    public bool IsBankConnectEnabled => this.appFeatures.IsBankConnectEnabled;

    public void Dispose()
    {
        this.appFeatures.PropertyChanged -= this.OnAppFeaturesPropertyChanged;
    }

    private void OnAppFeaturesPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IAppFeatures.IsBankConnectEnabled))
        {
            OnPropertyChanged(nameof(this.IsBankConnectEnabled));
        }
    }
}
