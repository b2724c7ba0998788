/*
 * Shows one debt type as a selectable card that highlights itself when its DebtType equals the
 * shared SelectedDebtType. A parent binds SelectedDebtType and SelectCommand on each card. The
 * card's own ChangeDebtTypeCommand forwards its DebtType to SelectCommand, and property-change
 * handling restyles the card whenever either value changes.
 */
namespace EveryDollar.Domains.Budget.Views.BudgetItem;

using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Shared.Controls;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;

public partial class DebtTypeFrame : LorrivikCard
{
    public static readonly BindableProperty DebtTypeProperty = BindableProperty.Create(nameof(DebtType), typeof(DebtType?), typeof(DebtTypeFrame));
    public static readonly BindableProperty SelectedDebtTypeProperty = BindableProperty.Create(nameof(SelectedDebtType), typeof(DebtType), typeof(DebtTypeFrame));
    public static readonly BindableProperty SelectCommandProperty = BindableProperty.Create(nameof(SelectCommand), typeof(AsyncRelayCommand<DebtType>), typeof(DebtTypeFrame));

    public DebtType? DebtType
    {
        get => (DebtType?)GetValue(DebtTypeProperty);
        set => SetValue(DebtTypeProperty, value);
    }

    public DebtType SelectedDebtType
    {
        get => (DebtType)GetValue(SelectedDebtTypeProperty);
        set => SetValue(SelectedDebtTypeProperty, value);
    }

    public IAsyncRelayCommand<DebtType> SelectCommand
    {
        get => (IAsyncRelayCommand<DebtType>)GetValue(SelectCommandProperty);
        set => SetValue(SelectCommandProperty, value);
    }

    public IAsyncRelayCommand ChangeDebtTypeCommand { get; }

    public DebtTypeFrame()
    {
        // Assigned before InitializeComponent because this property raises no change notification,
        // so bindings created while loading would otherwise read null and never refresh.
        ChangeDebtTypeCommand = new AsyncRelayCommand(OnChangeDebtTypeCommand);
        InitializeComponent();
    }

    protected override void OnPropertyChanged(string propertyName = null)
    {
        base.OnPropertyChanged(propertyName);
        // Either side of the comparison can change, so both names trigger a restyle; a null
        // DebtType never equals SelectedDebtType, which leaves the card gray with no border.
        if (propertyName == nameof(SelectedDebtType) || propertyName == nameof(DebtType))
        {
            Stroke = DebtType == SelectedDebtType ? RdsColors.Blue6.ToColor() : RdsColors.Gray9.ToColor();
            BackgroundColor = DebtType == SelectedDebtType ? RdsColors.Blue9.ToColor() : RdsColors.Gray9.ToColor();
            StrokeThickness = DebtType == SelectedDebtType ? 2 : 0;
        }
    }

    private async Task OnChangeDebtTypeCommand()
    {
        await SelectCommand.ExecuteAsync(DebtType);
    }
}
