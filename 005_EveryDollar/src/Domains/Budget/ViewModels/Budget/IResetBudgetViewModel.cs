/*
 * Describes a step-by-step reset-budget flow: radio options, the selected option, swappable
 * content and header text, an action task and error handling, with NextStep and AdvanceAsync
 * moving it forward.
 */
using EveryDollar.Shared.Controls.RadioSelection;
using Microsoft.Maui.Controls;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EveryDollar.Domains.Budget.ViewModels.Budget;

public interface IResetBudgetViewModel
{
    List<RadioButtonOption> ResetOptions { get; }
    ResetRadioButtonOption SelectedResetOption { get; set; }
    Element Content { get; set; }
    ResetStep NextStep { get; }
    string Header { get; set; }
    string ActionText { get; set; }
    string SecondIcon { get; set; }
    bool IsActionEnabled { get; }
    Task ResetActionTask { get; }
    void HandleError(Exception ex);
    Task<bool> AdvanceAsync();
}

/// <summary>
/// Start is first, so it is the default ResetStep value.
/// </summary>
public enum ResetStep
{
    Start,
    PlannedAmounts,
    ResetBudget,
    Template,
    PreviousMonth,
    Finish,
    Error,
    Close
}
