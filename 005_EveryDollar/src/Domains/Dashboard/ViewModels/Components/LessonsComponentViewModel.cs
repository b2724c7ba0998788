/*
 * Passes the next-three-units list from its model through to the dashboard and reports when that
 * list is empty. A NextThreeUnits change on the model calls UpdateProperties, which raises
 * notifications again for both exposed properties. Neither property stores its own value. Cleanup
 * removes the subscription and then disposes.
 */
using System.ComponentModel;
using EveryDollar.Domains.SmartMoney.Models;

namespace EveryDollar.Domains.Dashboard.ViewModels.Components;

/// <inheritdoc cref="ILessonsComponentViewModel" />
public class LessonsComponentViewModel : BaseLoadingViewModel, ILessonsComponentViewModel
{
    private readonly INextThreeUnitsModel nextThreeUnitsModel;

    /// <summary>
    ///     Initializes a new instance of the <see cref="LessonsComponentViewModel" /> class.
    /// </summary>
    /// <param name="nextThreeUnitsModel">The model containing the top three units for a user.</param>
    public LessonsComponentViewModel(INextThreeUnitsModel nextThreeUnitsModel)
    {
        this.nextThreeUnitsModel = nextThreeUnitsModel;
        this.nextThreeUnitsModel.PropertyChanged += OnNextThreeUnitsModelChanged;

        // The call is not awaited, so the constructor does not wait for loading.
        InitializeAsync();
    }

    /// <inheritdoc />
    public bool IsEmptyState => !IsLoading &&
                                (nextThreeUnitsModel.NextThreeUnits == null ||
                                 nextThreeUnitsModel.NextThreeUnits.Count == 0);

    /// <inheritdoc />
    public List<IUnitModel> NextThreeUnits => nextThreeUnitsModel.NextThreeUnits;

    /// <inheritdoc />
    public override async Task LoadDataAsync()
    {
        await nextThreeUnitsModel.LoadAsync(CancellationSource.Token);
    }

    /// <inheritdoc />
    protected override void UpdateProperties()
    {
        // IsEmptyState reads false while loading, and true afterwards when the list is null or has
        // no items.
        OnPropertyChanged(nameof(IsEmptyState));
        OnPropertyChanged(nameof(NextThreeUnits));
    }

    private void OnNextThreeUnitsModelChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(nextThreeUnitsModel.NextThreeUnits))
        {
            UpdateProperties();
        }
    }

    /// <inheritdoc />
    public void Cleanup()
    {
        // Unsubscribing first keeps the model from calling back into this instance once it is
        // disposed.
        nextThreeUnitsModel.PropertyChanged -= OnNextThreeUnitsModelChanged;
        Dispose();
    }
}
