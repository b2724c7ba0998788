/*
 * Exposes the loading model to a view and relays its sign-in state. It forwards authentication,
 * data loading and version lockout checks directly to the model. ShouldShowOutageMessage refreshes
 * the outage status before reading it. Only the IsAuthenticated change is re-raised from the
 * model, which works because both classes use that property name.
 */
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Common.Exceptions;
using EveryDollar.Domains.Budget.Exceptions.Budget;
using EveryDollar.Loading.Exceptions;
using EveryDollar.Loading.Models;
using Microsoft.CorrelationVector;

namespace EveryDollar.Loading.ViewModels;

public class LoadingViewModel : ObservableObject, IDisposable
{
    private readonly ILoadingModel loadingModel;

    public LoadingViewModel(ILoadingModel loadingModel)
    {
        this.loadingModel = loadingModel;
        this.loadingModel.PropertyChanged += OnLoadingModelPropertyChanged;
    }

    /// <summary>
    /// Detaches the handler added in the constructor so the model no longer holds a reference to
    /// this view model.
    /// </summary>
    public void Dispose()
    {
        loadingModel.PropertyChanged -= OnLoadingModelPropertyChanged;
    }

    public string Axid => loadingModel.Axid;
    public bool IsAuthenticated => loadingModel.IsAuthenticated;
    public bool IsEmailVerified => loadingModel.IsEmailVerified;

    public Task<bool> AuthenticateAsync()
    {
        return loadingModel.AuthenticateAsync();
    }

    /// <summary>
    /// The refresh is awaited first, so the answer reflects the newest status rather than a cached
    /// one.
    /// </summary>
    public async Task<bool> ShouldShowOutageMessage()
    {
        await loadingModel.RefreshOutageStatus();
        return loadingModel.OutageStatus.ShouldShowOutageMessage;
    }

    public Task LoadUserDataAsync(UserPlatformType userPlatformType, CancellationToken cancellationToken)
    {
        return loadingModel.LoadUserDataAsync(userPlatformType, cancellationToken);
    }

    private void OnLoadingModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IsAuthenticated))
        {
            OnPropertyChanged(e.PropertyName);
        }
    }

    public Task<string> CheckAppVersionLockoutAsync(UserPlatformType determineDevice, int buildNumber)
    {
        return loadingModel.CheckAppVersionLockoutAsync(determineDevice, buildNumber);
    }
}
