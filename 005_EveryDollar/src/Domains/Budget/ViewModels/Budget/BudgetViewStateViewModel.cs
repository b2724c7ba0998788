/*
 * Holds the selected budget view state both as an index and as the enum value it maps to. The
 * index is seeded from the settings repository and saved back to it.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Models;

namespace EveryDollar.Domains.Budget.ViewModels.Budget;

public class BudgetViewStateViewModel : ObservableObject, IBudgetViewStateViewModel
{
    private readonly ISettingsRepository settingsRepository;
    private BudgetViewState budgetViewState;
    private int selectedIndex;

    public BudgetViewStateViewModel(ISettingsRepository settingsRepository)
    {
        this.settingsRepository = settingsRepository;
        // This goes through the setter. A stored index of 0 equals the field's default, so nothing
        // changes and BudgetViewState keeps its default, which is the same as casting 0.
        SelectedIndex = this.settingsRepository.CurrentBudgetViewStateIndex;
    }

    public BudgetViewState BudgetViewState
    {
        get => budgetViewState;
        private set => SetProperty(ref budgetViewState, value);
    }

    public int SelectedIndex
    {
        get => selectedIndex;
        set
        {
            var isChanged = SetProperty(ref selectedIndex, value);

            if (isChanged)
            {
                BudgetViewState = (BudgetViewState)value;
                settingsRepository.SetCurrentBudgetViewStateIndexAsync(value, CancellationToken.None);
            }
        }
    }
}
