/*
 * Runs a multi-step reset dialog for the selected budget, where each step sets the Header,
 * ActionText, Content and SecondIcon shown. Choosing an option sets NextStep, and each
 * AdvanceAsync call acts on NextStep. Option steps show a confirmation and queue the matching
 * reset, Finish runs that reset, Error shows a failure screen, and Close tells the caller to
 * close. The reset is held in a Lazy task, so it starts only when ResetActionTask is first read.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Pages.ResetBudget;
using EveryDollar.Shared.Controls.RadioSelection;
using Microsoft.Maui.Controls;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.Logging.Loggers.Mobile;

namespace EveryDollar.Domains.Budget.ViewModels.Budget;

public class ResetBudgetViewModel : ObservableObject, IResetBudgetViewModel
{
    private IBudgetsModel budgetsModel;

    private ResetRadioButtonOption selectedResetOption;
    private ResetStep nextStep;
    /// <summary>
    /// Holds the pending reset without starting it. The first read of ResetActionTask starts it,
    /// and later reads return the same task.
    /// </summary>
    private Lazy<Task> resetActionTaskLazy;

    /// <summary>
    /// Opens on the Start step: the reset options, and no reset to await until one is chosen.
    /// </summary>
    public ResetBudgetViewModel(IBudgetsModel budgetsModel)
    {
        this.budgetsModel = budgetsModel;
        Header = "How would you like to reset your budget?";
        ActionText = "Continue";
        Content = new ResetSelectionView();
        SetResetAction(_ => Task.CompletedTask);
    }

    public List<RadioButtonOption> ResetOptions
    {
        get
        {
            // Budgets not yet migrated get the planned-amounts option and the
            // untrack-and-pull-over option, whatever their history.
            if (!budgetsModel.IsBudgetMigrated)
            {
                return GetNonMigratedOptions();
            }

            // With more than one budget that has a non-empty Id, the dialog offers replacing this
            // month with last month. With one or none, it offers the starter template instead.
            var hasPreviousMonthBudget = budgetsModel.Budgets.Count(b => !string.IsNullOrEmpty(b.Id)) > 1;

            return hasPreviousMonthBudget ? GetPreviousMonthOptions() : GetReplaceWithTemplateOptions();
        }
    }

    public ResetRadioButtonOption SelectedResetOption
    {
        get => selectedResetOption;
        set
        {
            var isChanged = SetProperty(ref selectedResetOption, value);

            if (isChanged)
            {
                OnPropertyChanged(nameof(IsActionEnabled));

                // Clearing the selection disables the action but leaves NextStep at the last
                // chosen step.
                if (value != null)
                {
                    NextStep = value.Step;
                }
            }
        }
    }

    /// <summary>
    /// Header, ActionText, Content and SecondIcon raise no change events themselves;
    /// NotifyPropertyChanges raises them after each AdvanceAsync call.
    /// </summary>
    public Element Content { get; set; }

    public ResetStep NextStep
    {
        get => nextStep;
        private set => SetProperty(ref nextStep, value);
    }

    public string Header { get; set; }

    public string ActionText { get; set; }

    public string SecondIcon { get; set; }

    public bool IsActionEnabled => selectedResetOption != null;

    public Task ResetActionTask => resetActionTaskLazy.Value;

    public void HandleError(Exception ex)
    {
        if (ex != null)
        {
            ex.LogException();
        }

        // This only sets NextStep, so the Service Unavailable screen appears on the next
        // AdvanceAsync call.
        NextStep = ResetStep.Error;
    }

    /// <summary>
    /// Returns true only when NextStep is Close, which tells the caller to close the dialog. Every
    /// other step updates the content, raises notifications and returns false.
    /// </summary>
    public async Task<bool> AdvanceAsync()
    {
        switch (NextStep)
        {
            case ResetStep.Close:
                return true;
            case ResetStep.ResetBudget:
                NextStep = ResetStep.Finish;
                Header = "Great! Here's what's going to happen:";
                ActionText = "Reset";
                Content = new ResetBudgetStepContent();
                // The reset methods are passed as delegates rather than called, so nothing changes
                // until the Finish step awaits ResetActionTask.
                SetResetAction(budgetsModel.SelectedBudget.ResetAsync);
                break;
            case ResetStep.PlannedAmounts:
                NextStep = ResetStep.Finish;
                Header = "Great! Your planned amounts will all reset to $0.00.";
                ActionText = "Reset";
                Content = new PlannedAmountStepContent();
                SetResetAction(budgetsModel.SelectedBudget.ResetBudgetPlannedAmountsAsync);
                break;
            case ResetStep.Template:
                NextStep = ResetStep.Finish;
                Header = "Great! Here’s what’s going to happen:";
                ActionText = "Reset";
                Content = new ResetByTemplateStepContent();
                // Template and PreviousMonth queue the same ResetAsync as ResetBudget and differ
                // only in the content they show.
                SetResetAction(budgetsModel.SelectedBudget.ResetAsync);
                break;
            case ResetStep.PreviousMonth:
                NextStep = ResetStep.Finish;
                Header = "Great! Here’s what’s going to happen:";
                ActionText = "Reset";
                Content = new ResetByPreviousMonthStepContent();
                SetResetAction(budgetsModel.SelectedBudget.ResetAsync);
                break;
            case ResetStep.Finish:
                // Starts the queued reset unless it was already read. If it throws, the exception
                // leaves AdvanceAsync with NextStep still at Finish and nothing raised, so the
                // caller can pass it to HandleError.
                await ResetActionTask;
                NextStep = ResetStep.Close;
                ActionText = "OK";
                Header = "Your budget has been reset.";
                Content = new FinishStepContent();
                SecondIcon = "checkmark_half_dashed";
                break;
            case ResetStep.Error:
                NextStep = ResetStep.Close;
                ActionText = "OK";
                Header = "Service Unavailable";
                SecondIcon = "warning";
                // Replaces the queued reset with a completed task, so awaiting ResetActionTask
                // afterwards no longer surfaces the earlier failure.
                SetResetAction(_ => Task.CompletedTask);
                Content = new ServiceUnavailableStepContent();
                break;
            // Start changes nothing but still raises the four property notifications.
            case ResetStep.Start:
                break;
            default:
                throw new InvalidOperationException("Unknown next step");
        }

        NotifyPropertyChanges();

        return false;
    }

    /// <summary>
    /// Each option pairs its display spans with the ResetStep that becomes NextStep when it is
    /// chosen; some spans use the design system's symbol font.
    /// </summary>
    private static List<RadioButtonOption> GetNonMigratedOptions()
    {
        return
        [
            new ResetRadioButtonOption(
                [
                    new Span { Text = "Make my planned amounts " },
                    new Span { Text = "$0.00", FontFamily = RdsFontFamily.SymbolMd.ToFontFamily() }
                ],
                ResetStep.PlannedAmounts),
            new ResetRadioButtonOption(
                "Untrack all my transactions and pull over last month's budget items",
                ResetStep.ResetBudget)
        ];
    }

    private static List<RadioButtonOption> GetReplaceWithTemplateOptions()
    {
        return
        [
            new ResetRadioButtonOption(
                [
                    new Span { Text = "Make my planned amounts " },
                    new Span { Text = "$0.00", FontFamily = RdsFontFamily.SymbolMd.ToFontFamily() }
                ],
                ResetStep.PlannedAmounts),
            new ResetRadioButtonOption(
                [
                    new Span { Text = "Replace ", FontFamily = RdsFontFamily.SymbolMd.ToFontFamily() },
                    new Span { Text = "this month's budget with EveryDollar's starter template" }
                ],
                ResetStep.Template)
        ];
    }

    private static List<RadioButtonOption> GetPreviousMonthOptions()
    {
        return
        [
            new ResetRadioButtonOption(
                [
                    new Span { Text = "Make all planned amounts " },
                    new Span { Text = "$0.00", FontFamily = RdsFontFamily.SymbolMd.ToFontFamily() }
                ],
                ResetStep.PlannedAmounts),
            new ResetRadioButtonOption(
                [
                    new Span { Text = "Replace ", FontFamily = RdsFontFamily.SymbolMd.ToFontFamily() },
                    new Span { Text = "this month's budget with last month's" }
                ],
                ResetStep.PreviousMonth)
        ];
    }

    private void NotifyPropertyChanges()
    {
        OnPropertyChanged(nameof(Header));
        OnPropertyChanged(nameof(ActionText));
        OnPropertyChanged(nameof(Content));
        OnPropertyChanged(nameof(SecondIcon));
    }

    private void SetResetAction(Func<CancellationToken, Task> resetAction)
    {
        // CancellationToken.None is bound here, so a queued reset cannot be cancelled through this
        // view model.
        resetActionTaskLazy = new Lazy<Task>(() => resetAction(CancellationToken.None));
    }
}
