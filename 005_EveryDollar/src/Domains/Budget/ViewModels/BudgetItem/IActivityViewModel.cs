/*
 * Describes one activity row: date, label, amount with its colour, an ordering value and a
 * settable background colour.
 */
using Microsoft.Maui.Graphics;
using Lorrivik.DesignSystem.Mobile.Symbols;
using System;

namespace EveryDollar.Domains.Budget.ViewModels.BudgetItem;

public interface IActivityViewModel
{
    DateTime Date { get; }
    string Label { get; }
    decimal Amount { get; }
    int Order { get; }
    Color AmountColor { get; }
    RdsColors BackgroundColor { get; set; }
}
