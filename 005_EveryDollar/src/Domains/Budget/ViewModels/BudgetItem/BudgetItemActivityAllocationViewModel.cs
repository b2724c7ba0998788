/*
 * Wraps an AllocationModel as one activity row and mirrors its date, merchant and amount. It
 * subscribes to the model's PropertyChanged in the constructor and turns each relevant model
 * change into change notices for the row's own properties. A change to the model's Amount also
 * raises AmountColor, because the colour is derived from the amount. Dispose must be called to
 * remove that subscription, since the model's event keeps a reference to this view model while the
 * handler is attached.
 */
using Microsoft.Maui.Graphics;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;
using System.Collections.Generic;
using System.ComponentModel;
using System;
using EveryDollar.Shared.Allocations.Models;

namespace EveryDollar.Domains.Budget.ViewModels.BudgetItem
{
    public class BudgetItemActivityAllocationViewModel : ActivityViewModelBase
    {
        private readonly AllocationModel allocationModel;

        public BudgetItemActivityAllocationViewModel(AllocationModel allocation)
        {
            allocationModel = allocation;
            allocationModel.PropertyChanged += AllocationModelOnPropertyChanged;
        }

        public string TransactionId => allocationModel.TransactionId;

        public override DateTime Date => allocationModel.Date;

        /// <summary>
        /// A missing merchant shows as an empty label instead of null.
        /// </summary>
        public override string Label => allocationModel.Merchant ?? string.Empty;

        public override decimal Amount => allocationModel.Amount;

        /// <summary>
        /// Ranks above fill-rate rows (1) and base rows (0).
        /// </summary>
        public override int Order => 2;

        /// <summary>
        /// Only a strictly positive amount is gray; zero and negative amounts are Cinnabar.
        /// </summary>
        public override Color AmountColor => Amount > 0 ? RdsColors.Gray10.ToColor() : RdsColors.Cinnabar.ToColor();

        public override void Dispose()
        {
            allocationModel.PropertyChanged -= AllocationModelOnPropertyChanged;
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Model properties that have no entry in the map, and null property names, are ignored.
        /// </summary>
        private void AllocationModelOnPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != null && BuildAllocationPropertyActions().TryGetValue(e.PropertyName, out var action))
            {
                action.Invoke();
            }
        }

        /// <summary>
        /// The map is rebuilt on every change event, and each lambda raises the view-model names
        /// that depend on one model property.
        /// </summary>
        private Dictionary<string, Action> BuildAllocationPropertyActions() =>
            new Dictionary<string, Action>
            {
                {
                    nameof(allocationModel.Amount),
                    () =>
                    {
                        OnPropertyChanged(nameof(Amount));
                        OnPropertyChanged(nameof(AmountColor));
                    }
                },
                {
                    nameof(allocationModel.Date),
                    () =>
                    {
                        OnPropertyChanged(nameof(Date));
                    }
                },
                {
                    nameof(allocationModel.Merchant),
                    () =>
                    {
                        OnPropertyChanged(nameof(Label));
                    }
                }
            };
    }
}
