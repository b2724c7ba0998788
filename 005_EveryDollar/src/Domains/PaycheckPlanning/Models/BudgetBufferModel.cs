using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.PaycheckPlanning.Exceptions;
using EveryDollar.Domains.PaycheckPlanning.Services;
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Lorrivik.Logging.Loggers.Mobile;

namespace EveryDollar.Domains.PaycheckPlanning.Models;
/// <summary>
/// A class for holding the state of a budget's starting buffer for paycheck planning
/// </summary>
public sealed class BudgetBufferModel : ObservableObject, IBudgetBufferModel, IDisposable
    {
        private readonly AppData appData;
        private readonly IBudgetBufferRepository budgetBufferRepository;
        private readonly IBudgetsModel budgetsModel;

        private decimal amount;

        /// <summary>
        /// Initializes a new instance of the BudgetBufferModel class.
        /// </summary>
        /// <param name="appData">Container for app state</param>
        /// <param name="budgetBufferRepository">A repository for BudgetBuffers</param>
        /// <param name="budgetsModel">The model holding the selected budget</param>
        public BudgetBufferModel(AppData appData, IBudgetBufferRepository budgetBufferRepository, IBudgetsModel budgetsModel)
        {
            this.appData = appData;
            this.budgetBufferRepository = budgetBufferRepository;
            this.budgetsModel = budgetsModel;

            // Reloads the buffer whenever the selected budget changes; Dispose removes this
            // handler so the model does not outlive its subscription.
            this.budgetsModel.PropertyChanged += OnBudgetsModelChanged;
        }

        /// <summary>
        /// The budget buffer's amount. This represents the funds the user has available to cover the plan they put in for the current pay period.
        /// </summary>
        public decimal Amount
        {
            get => amount;
            private set => SetProperty(ref amount, value);
        }

        /// <summary>
        /// Release the resources used by the BudgetBufferModel
        /// </summary>
        public void Dispose()
        {
            budgetsModel.PropertyChanged -= OnBudgetsModelChanged;
        }

        /// <summary>
        /// Create or update the buffer amount for the current budget id.
        /// </summary>
        /// <param name="buffer">The buffer amount to save</param>
        /// <param name="cancellationToken">A token used to cancel async work</param>
        /// <returns></returns>
        /// <exception cref="BudgetBufferSaveException">Throws when the buffer amount fails to save on the server</exception>
        public async Task SaveAsync(decimal buffer, CancellationToken cancellationToken)
        {
            // Avoid trying to save if we don't yet have a budget id.
            if (appData.SelectedBudgetId == null)
            {
                // A null budget id makes saving a silent no-op, so callers get no exception and
                // Amount stays unchanged.
                return;
            }

            var result = await budgetBufferRepository.SetBudgetBuffer(appData.SelectedBudgetId,
                buffer,
                cancellationToken);

            if (!result.IsSuccessful)
            {
                // The repository's error text is preferred; the fixed message only covers a failed
                // result with no error.
                throw new BudgetBufferSaveException(result.Error ?? "Unable to save paycheck planning starting buffer");
            }

            // Amount is set from the server's returned buffer rather than the requested value, so
            // it reflects what was actually stored.
            Amount = result.Data.Amount;
        }

        /// <summary>
        /// Load the buffer amount for the current budget id.
        /// </summary>
        /// <param name="cancellationToken">A token used to cancel async work</param>
        /// <returns></returns>
        /// <exception cref="BudgetBufferSaveException">Throws when the buffer amount fails to load from the server</exception>
        public async Task LoadAsync(CancellationToken cancellationToken)
        {
            // Refrain from trying to load when no budget has been selected
            if (string.IsNullOrEmpty(appData.SelectedBudgetId))
            {
                // Unlike SaveAsync, an empty id is skipped here too, not just null.
                return;
            }

            var result = await budgetBufferRepository.GetBudgetBuffer(appData.SelectedBudgetId,
                cancellationToken);

            if (!result.IsSuccessful)
            {
                // Load failures also throw BudgetBufferSaveException, so callers catch the same
                // type for both load and save.
                throw new BudgetBufferSaveException(result.Error ?? "Unable to get paycheck planning starting buffer");
            }

            Amount = result.Data.Amount;
        }

        /// <summary>
        /// This is async void because it is an event handler; exceptions would otherwise escape to
        /// the synchronization context, so they are caught and logged below.
        /// </summary>
        private async void OnBudgetsModelChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Other property changes on the budgets model are ignored so unrelated updates don't
            // trigger a reload.
            if (e.PropertyName == nameof(IBudgetsModel.SelectedBudget))
            {
                try
                {
                    // No token is passed, so a reload started by a budget switch cannot be
                    // cancelled.
                    await LoadAsync(CancellationToken.None);
                }
                catch (Exception ex)
                {
                    ex.LogException();
                }
            }
        }
    }
