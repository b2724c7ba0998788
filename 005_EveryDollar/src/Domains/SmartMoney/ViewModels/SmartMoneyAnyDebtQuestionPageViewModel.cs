using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace EveryDollar.Domains.SmartMoney.ViewModels;

/// <summary>
/// Fills in UI allowing the user to select responses.
/// It has no real function.
/// </summary>
public class SmartMoneyAnyDebtQuestionPageViewModel : ObservableObject
{
    private string? currentSelection;

    public SmartMoneyAnyDebtQuestionPageViewModel()
    {
        SelectionCommand = new RelayCommand<string>(OnSelectionCommand);
    }

    public IRelayCommand<string> SelectionCommand { get; }

    /// <summary>
    /// Builds a new list on each read, so bindings get a fresh instance each time.
    /// </summary>
    public List<string> Selections { get => new() { "Yes", "No" }; }

    public string? CurrentSelection
    {
        get => currentSelection;
        set => SetProperty(ref currentSelection, value);
    }

    /// <summary>
    /// Selection is only stored. A null argument clears it.
    /// </summary>
    private void OnSelectionCommand(string arg)
    {
        CurrentSelection = arg;
    }
}
