/*
 * Backs sign-in and sign-up, forwarding them to the loading model while IsBusy reports that one is
 * running. The other members pass straight through to the model.
 */
using CommunityToolkit.Mvvm.ComponentModel;

using EveryDollar.Loading.Models;

namespace EveryDollar.Loading.ViewModels;

public class StartViewModel : ObservableObject
{
    private readonly ILoadingModel loadingModel;
    private bool isBusy;
    
    public StartViewModel(ILoadingModel loadingModel)
    {
        this.loadingModel = loadingModel;
    }

    public bool IsBusy
    {
        get => isBusy;
        set => SetProperty(ref isBusy, value);
    }

    public Task<bool> SignIn()
    {
        return WithBusy(loadingModel.SignInAsync);
    }

    public Task<bool> SignUp()
    {
        return WithBusy(loadingModel.SignUpAsync);
    }

    public async Task LoadBasicUserDataAsync()
    {
        // Passes CancellationToken.None, so this load cannot be cancelled from here.
        await loadingModel.LoadBasicUserDataAsync(CancellationToken.None);
    }

    public Task<bool> ShouldFireNewDeviceLoginEvent()
    {
        return loadingModel.ShouldFireNewDeviceLoginEvent();
    }

    public bool IsEmailVerified => loadingModel.IsEmailVerified;

    /// <summary>
    /// IsBusy is cleared in finally, so it goes back to false even when the work throws.
    /// </summary>
    private async Task<T> WithBusy<T>(Func<Task<T>> work)
    {
        IsBusy = true;
        try
        {
            return await work();
        }
        finally
        {
            IsBusy = false;
        }
    }

}
