using CommunityToolkit.Mvvm.ComponentModel;

namespace EveryDollar.Domains.Dashboard.ViewModels.Components;

/// <summary>
/// Base of the dashboard components that load their data and show a shimmer while a value they
/// show changes. Disposing cancels any load still running.
/// </summary>
public abstract class BaseLoadingViewModel : ObservableObject, IDisposable
{
    private static readonly TimeSpan ShimmerDuration = TimeSpan.FromMilliseconds(500);
    private bool isLoading;

    protected CancellationTokenSource CancellationSource { get; } = new();

    public bool IsLoading
    {
        get => isLoading;
        private set => SetProperty(ref isLoading, value);
    }

    public abstract Task LoadDataAsync();

    /// <summary>
    /// First load: the shimmer shows until the data is in, then the shown values are computed.
    /// </summary>
    public async Task InitializeAsync()
    {
        IsLoading = true;
        try
        {
            await LoadDataAsync();
        }
        finally
        {
            IsLoading = false;
        }

        UpdateProperties();
    }

    /// <summary>
    /// Recomputes the shown values from the models.
    /// </summary>
    protected abstract void UpdateProperties();

    /// <summary>
    /// Runs the update; when it reports a change, the shimmer shows for a moment.
    /// </summary>
    protected async void TriggerShimmerIfChanged(Func<bool> update)
    {
        if (!update())
        {
            return;
        }

        IsLoading = true;
        await Task.Delay(ShimmerDuration);
        IsLoading = false;
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            CancellationSource.Cancel();
            CancellationSource.Dispose();
        }
    }
}
