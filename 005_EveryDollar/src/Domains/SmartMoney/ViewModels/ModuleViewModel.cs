/*
 * Wraps one module model for display, passing through its title, description, image and units and
 * deriving a lesson-count label. It listens to the module's PropertyChanged event and maps each
 * model property to the view-model properties that depend on it; Dispose removes that handler.
 * LoadAsync delegates to the module, whose updates then arrive through the same handler.
 */
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.SmartMoney.Models;

namespace EveryDollar.Domains.SmartMoney.ViewModels;

public sealed class ModuleViewModel : ObservableObject, IDisposable
{
    private readonly IModuleModel module;

    public ModuleViewModel(IModuleModel module)
    {
        this.module = module;

        this.module.PropertyChanged += OnModulePropertyChanged;
    }

    public string Title => module.Title;
    public string Description => module.Description;
    public string ImageUri => module.ImageUri;
    public bool ShowNumberOfUnits => module.Units.Count > 0;
    public string NumberOfUnitsDisplayText => $"{module.Units.Count} {LessonText()}";

    public List<IUnitModel> Units => module.Units;

    public async Task LoadAsync()
    {
        await module.LoadAsync();
    }

    public void Dispose()
    {
        module.PropertyChanged -= OnModulePropertyChanged;
    }
    
    /// <summary>
    /// Count is never negative, so Abs leaves it unchanged. A count of 1 gives "1 lesson", while 3
    /// gives "3 lessons"; at 0 the label reads "0 lessons" but ShowNumberOfUnits is false.
    /// </summary>
    private string LessonText()
    {
        return Math.Abs(module.Units.Count) == 1
            ? "lesson"
            : "lessons";
    }

    private void OnModulePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IModuleModel.Title))
        {
            OnPropertyChanged(nameof(Title));
        }
        else if (e.PropertyName == nameof(IModuleModel.Description))
        {
            OnPropertyChanged(nameof(Description));
        }
        else if (e.PropertyName == nameof(IModuleModel.Units))
        {
            // The count label and its visibility both come from Units.Count, so a units change
            // must refresh all three.
            OnPropertyChanged(nameof(Units));
            OnPropertyChanged(nameof(ShowNumberOfUnits));
            OnPropertyChanged(nameof(NumberOfUnitsDisplayText));
        }
    }
}
