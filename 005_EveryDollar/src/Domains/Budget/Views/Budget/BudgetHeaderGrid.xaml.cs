using EveryDollar.Domains.Budget.ViewModels.Budget;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.Budget.Views.Budget;

public partial class BudgetHeaderGrid
{
    private bool shouldCenterContent = true;

    public BudgetHeaderGrid()
    {
        // HeaderLayoutOptions holds the value for the header content positioning. Either LayoutOptions.Start or LayoutOptions.Center
        HeaderLayoutOptions = LayoutOptions.Center;

        InitializeComponent();
        // The view model comes from the global service provider, so every instance of this header
        // shares whatever lifetime that registration gives.
        BindingContext = Startup.ServiceProvider.GetRequiredService<BudgetHeaderViewModel>();
    }

    // Value used to select if header content should be Centered or Starting on the screen
    public LayoutOptions HeaderLayoutOptions { get; private set; }

    public bool ShouldCenterContent
    {
        get => shouldCenterContent;
        set
        {
            shouldCenterContent = value;
            HeaderLayoutOptions = value ? LayoutOptions.Center : LayoutOptions.Start;
            // Bindings read HeaderLayoutOptions, not ShouldCenterContent, so this notification is
            // what realigns the progress bar and both labels; its setter is private and raises
            // nothing itself.
            OnPropertyChanged(nameof(HeaderLayoutOptions));
        }
    }
}
