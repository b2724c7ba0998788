/*
 * Backs a screen for editing the budget buffer amount. It copies the model's current amount once
 * when constructed, revalidates on each edit to decide whether saving is allowed, and writes the
 * amount back through the model while exposing a loading flag.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Common.Validators;
using EveryDollar.Domains.PaycheckPlanning.Models;

namespace EveryDollar.Domains.PaycheckPlanning.ViewModels
{
    public class EditBudgetBufferViewModel :
        ObservableValidator
    {
        private decimal bufferAmount;

        private bool isSaveEnabled;

        private bool isLoading;

        private readonly IBudgetBufferModel budgetBufferModel;

        public EditBudgetBufferViewModel (IBudgetBufferModel budgetBufferModel)
        {
            this.budgetBufferModel = budgetBufferModel;
            // This is a one-time copy; later changes to the model's amount do not reach this view
            // model.
            bufferAmount = this.budgetBufferModel.Amount;
        }

        public bool IsSaveEnabled
        {
            get
            {
                return isSaveEnabled;
            }

            set
            {
                SetProperty(ref isSaveEnabled, value, "IsSaveEnabled");
            }
        }

        public bool IsLoading
        {
            get
            {
                return isLoading;
            }

            set
            {
                SetProperty(ref isLoading, value, "IsLoading");
            }
        }

        [ValidateNotNegative]
        public decimal BufferAmount
        {
            get
            {
                return bufferAmount;
            }

            set
            {
                // Passing true runs the property's validation attributes before HasErrors is read,
                // so HasErrors reflects the new value. IsSaveEnabled starts false and only changes
                // after a real edit, so the amount loaded at construction never enables save on
                // its own.
                if (SetProperty(ref bufferAmount, value, true, "BufferAmount"))
                {
                    IsSaveEnabled = !HasErrors;
                }
            }
        }

        public async Task SaveBuffer ()
        {
            // The finally block clears the flag even when the save throws; the exception still
            // propagates to the caller.
            IsLoading = true;
            try
            {
                // CancellationToken.None means a save in progress cannot be cancelled from here.
                await budgetBufferModel.SaveAsync(BufferAmount, CancellationToken.None);
            }
            finally
            {
                IsLoading = false;
            }
        }
    }
}
