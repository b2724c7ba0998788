/*
 * Holds the fetched insights for one timeframe and raises change notifications when they change.
 * SetTimeframeAsync resolves the timeframe and skips the call when it matches the stored one,
 * unless the refresh is forced. Otherwise it fetches data through the repository for that
 * timeframe's date range, updates the count, totals and budgets, and stores the timeframe last.
 * Both public operations do nothing while the insights feature is off, and SetSelectedReport
 * accepts only indexes 0 through 3.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Domains.Insights.Exceptions;
using EveryDollar.Domains.Insights.Extensions;
using EveryDollar.Domains.Insights.Repositories;
using Lorrivik.SelsaRa.Budget.Client.Contracts.Insights;

namespace EveryDollar.Domains.Insights.Models;

/// <summary>
/// A container that holds insights and associated data
/// </summary>
public class InsightsModel : ObservableObject, IInsightsModel
{
    private readonly IInsightsRepository _insightsRepository;
    private readonly IAppFeatures _appFeatures;
    private IReadOnlyList<IInsightsBudget> insightsBudgets;
    private int numberOfBudgets;
    private Timeframe? timeframe;
    private decimal totalIncome;
    private decimal totalExpense;
    private int selectedReportIndex;

    /// <summary>
    /// Initializes a new instance of the <see cref="InsightsModel"/> class.
    /// </summary>
    /// <param name="insightsRepository">The repository for insights data.</param>
    /// <param name="appFeatures">The app features.</param>
    public InsightsModel(IInsightsRepository insightsRepository, IAppFeatures appFeatures)
    {
        _insightsRepository = insightsRepository;
        _appFeatures = appFeatures;
        insightsBudgets = new List<IInsightsBudget>();
    }

    /// <inheritdoc />
    public IReadOnlyList<IInsightsBudget> InsightsBudgets
    {
        get => insightsBudgets;
        // SetProperty notifies listeners only when the new value differs from the stored one.
        private set => SetProperty(ref insightsBudgets, value);
    }

    /// <inheritdoc />
    public int NumberOfBudgets
    {
        get => numberOfBudgets;
        private set => SetProperty(ref numberOfBudgets, value);
    }

    /// <inheritdoc />
    public Timeframe? Timeframe
    {
        get => timeframe;
        internal set => SetProperty(ref timeframe, value);
    }

    /// <inheritdoc />
    public decimal TotalIncome
    {
        get => totalIncome;
        private set => SetProperty(ref totalIncome, value);
    }

    /// <inheritdoc />
    public decimal TotalExpense
    {
        get => totalExpense;
        private set => SetProperty(ref totalExpense, value);
    }

    /// <inheritdoc />
    public async Task SetTimeframeAsync(Timeframe? requestedTimeframe, bool forceRefresh = false, CancellationToken cancellationToken = default)
    {
        if (!_appFeatures.IsInsightsEnabled)
        {
            return;
        }

        // A null request falls back to past twelve months, so null and PastTwelveMonths count as
        // the same timeframe in the check below.
        var resolvedTimeframe = requestedTimeframe ?? Models.Timeframe.PastTwelveMonths;
        
        // For example, calling twice with PastSixMonths fetches once, because the second call
        // returns here unless forceRefresh is true.
        if (!forceRefresh && resolvedTimeframe == Timeframe)
        {
            return;
        }

        RepositoryResult<InsightsContract> result =
            await _insightsRepository.GetInsightsAsync(resolvedTimeframe.ToStartDate(),
                resolvedTimeframe.ToEndDate(), cancellationToken);

        if (!result.IsSuccessful)
        {
            // The fallback message interpolates the requested value, which shows as empty when
            // null was passed. No model state has changed at this point.
            throw new InsightsUnavailableException(result.Error ?? $"Unable to make insights API call for the timeframe {requestedTimeframe}");
        }

        NumberOfBudgets = resolvedTimeframe.ToNumberOfBudgets();
        // Data is treated as non-null once the result reports success.
        TotalIncome = result.Data!.TotalIncome;
        TotalExpense = result.Data.TotalExpenses;
        InsightsBudgets = result.Data.ToInsightsByBudget();

        // The timeframe is stored only after the data is set, so a failed fetch leaves the
        // previous timeframe and a later request for the same one is not skipped.
        Timeframe = resolvedTimeframe;
    }

    /// <inheritdoc />
    public int SelectedReport
    {
        get => selectedReportIndex;
        private set
        {
            // Valid indexes run from 0 to 3 inclusive, and any other value throws without changing
            // the selection.
            if (value < 0 || value > 3)
            {
                throw new ArgumentOutOfRangeException("reportIndex", "The specified report index is unknown.");
            }

            SetProperty(ref selectedReportIndex, value);
        }
    }

    /// <inheritdoc />
    public void SetSelectedReport(int reportIndex)
    {
        if (!_appFeatures.IsInsightsEnabled)
        {
            return;
        }
        
        SelectedReport = reportIndex;
    }
}
