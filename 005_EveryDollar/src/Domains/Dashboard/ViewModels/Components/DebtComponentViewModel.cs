/*
 * Keeps the dashboard debt values in step with the committed debt snowball held by the simulations
 * model. LoadDataAsync, or a CommittedDebtSnowball change raised by the model, calls
 * UpdateProperties. UpdateProperties reads the snowball and sets the total debt, the paid-off
 * total, the list of open debts and a payoff percentage. Each value is worked out in its own
 * callback, which returns true only when the value differs from what is already shown.
 */
using System.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Domains.SmartMoney.Models;
using EveryDollar.Shared.DebtSnowball.Models;

namespace EveryDollar.Domains.Dashboard.ViewModels.Components;

/// <inheritdoc cref="IDebtComponentViewModel" />
public class DebtComponentViewModel : BaseLoadingViewModel, IDebtComponentViewModel
{
    private readonly ISimulationsModel simulationsModel;

    /// <summary>
    /// Starts as an empty list rather than null, so HasDebt and the SequenceEqual check in
    /// UpdateProperties work before the first update.
    /// </summary>
    private List<Debt> debts = new();

    private string totalDebtText = string.Empty;

    private string totalPaidOffDebtText = string.Empty;

    private double totalPayoffProgress;

    /// <inheritdoc />
    public string TotalDebtText
    {
        get => totalDebtText;
        private set => SetProperty(ref totalDebtText, value);
    }

    /// <inheritdoc />
    public string TotalPaidOffDebtText
    {
        get => totalPaidOffDebtText;
        private set => SetProperty(ref totalPaidOffDebtText, value);
    }

    /// <inheritdoc />
    public double TotalPayoffProgress
    {
        get => totalPayoffProgress;
        private set => SetProperty(ref totalPayoffProgress, value);
    }

    /// <inheritdoc />
    public List<Debt> Debts
    {
        get => debts;
        private set => SetProperty(ref debts, value);
    }

    /// <inheritdoc />
    public bool HasDebt => Debts.Count > 0;

    /// <summary>
    ///     Initializes a new instance of the <see cref="DebtComponentViewModel" /> class.
    /// </summary>
    /// <param name="simulationsModel">The model for simulations.</param>
    public DebtComponentViewModel(ISimulationsModel simulationsModel)
    {
        this.simulationsModel = simulationsModel;
        // This subscription lets later snowball changes refresh the values without another
        // LoadDataAsync call, and it lasts until Dispose removes the handler.
        this.simulationsModel.PropertyChanged += OnSimulationsModelPropertyChanged;
    }

    /// <inheritdoc />
    public override async Task LoadDataAsync()
    {
        // The committed snowball must be loaded before UpdateProperties reads it, and this load
        // cannot be cancelled because it gets CancellationToken.None.
        await simulationsModel.LoadCommittedAsync(CancellationToken.None);
        UpdateProperties();
    }

    /// <inheritdoc />
    protected override void UpdateProperties()
    {
        // Each callback compares and sets one value and returns whether it changed. When the
        // snowball is null, the values fall back to an empty string, an empty list and 0.
        TriggerShimmerIfChanged(
            () =>
            {
                var newValue = simulationsModel.CommittedDebtSnowball?.TotalInitialBalance
                    .ToWholeDollarCurrencyString() ?? string.Empty;

                if (newValue == TotalDebtText)
                {
                    return false;
                }

                TotalDebtText = newValue;
                return true;
            });

        TriggerShimmerIfChanged(
            () =>
            {
                // Closed debts are left out. SequenceEqual compares element by element in order,
                // so the same debts in a new order still count as a change.
                var newValue = simulationsModel.CommittedDebtSnowball?.Debts.Where(d => !d.IsDebtClosed).ToList() ?? new List<Debt>();
                if (Debts.SequenceEqual(newValue))
                {
                    return false;
                }

                Debts = newValue;
                // HasDebt is derived from Debts, so its change notification has to be raised here
                // by hand.
                OnPropertyChanged(nameof(HasDebt));
                return true;
            });

        TriggerShimmerIfChanged(
            () =>
            {
                var newValue = simulationsModel.CommittedDebtSnowball?.TotalDebtPaid.ToWholeDollarCurrencyString() ?? string.Empty;

                if (newValue == TotalPaidOffDebtText)
                {
                    return false;
                }

                TotalPaidOffDebtText = newValue;
                return true;
            });

        TriggerShimmerIfChanged(
            () =>
            {
                // A null snowball, a zero initial balance or nothing paid gives 0, which also
                // avoids dividing by zero. Otherwise the paid amount over the initial balance is
                // capped at 1 and scaled to a percentage: 2,500 paid of 10,000 gives 25, and
                // 12,000 paid of 10,000 gives 100.
                var totalPayoffProgress = simulationsModel.CommittedDebtSnowball is null || simulationsModel.CommittedDebtSnowball.TotalInitialBalance == decimal.Zero || simulationsModel.CommittedDebtSnowball.TotalDebtPaid == decimal.Zero
                    ? 0
                    : Math.Min((double)simulationsModel.CommittedDebtSnowball.TotalDebtPaid / (double)simulationsModel.CommittedDebtSnowball.TotalInitialBalance, 1)
                      * 100;

                // The small tolerance keeps floating-point noise from counting as a change.
                if (Math.Abs(totalPayoffProgress - TotalPayoffProgress) <= 0.000001)
                {
                    return false;
                }

                TotalPayoffProgress = totalPayoffProgress;
                return true;
            });
    }

    private void OnSimulationsModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(SmartMoney.Models.ISimulationsModel.CommittedDebtSnowball))
        {
            UpdateProperties();
        }
    }

    /// <summary>
    ///     Releases the resources held by this instance.
    /// </summary>
    /// <param name="disposing">
    ///     If true releases the managed resources as well,
    ///     if false only releases the unmanaged ones.
    /// </param>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Removing the handler stops the model from keeping this instance referenced and from
            // calling UpdateProperties after disposal.
            simulationsModel.PropertyChanged -= OnSimulationsModelPropertyChanged;
        }

        base.Dispose(disposing);
    }
}
