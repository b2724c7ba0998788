/*
 * Base for the rows in a budget item's activity list. Subclasses supply date, label, amount and
 * amount colour, and this class holds a shared, bindable background colour. Order defaults to 0,
 * and subclasses raise it to rank their rows.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Graphics;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;
using System;

namespace EveryDollar.Domains.Budget.ViewModels.BudgetItem
{
    public abstract class ActivityViewModelBase : ObservableObject, IDisposable, IActivityViewModel
    {
        /// <summary>
        /// Starts as white for every row until a caller assigns another colour.
        /// </summary>
        private RdsColors backgroundColor = RdsColors.White;

        public abstract DateTime Date { get; }

        public abstract string Label { get; }

        public abstract decimal Amount { get; }

        public virtual int Order => 0;

        public abstract Color AmountColor { get; }

        public virtual RdsColors BackgroundColor
        {
            get => backgroundColor;
            // SetProperty raises PropertyChanged only when the new colour differs from the stored
            // one.
            set => SetProperty(ref backgroundColor, value);
        }

        public virtual void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
