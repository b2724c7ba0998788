/*
 * Code-behind for a fund details view that exposes a current balance, a target amount and a focus
 * command as bindable properties, so a parent page can bind its own values into them, plus a
 * generated command that opens a modal explaining how funds work.
 */
using CommunityToolkit.Mvvm.Input;

namespace EveryDollar.Domains.Budget.Views.BudgetItem;

public partial class FundDetailsView
{
    public FundDetailsView()
    {
        InitializeComponent();
    }

    public static readonly BindableProperty CurrentBalanceProperty =
        BindableProperty.Create(nameof(CurrentBalance), typeof(decimal), typeof(decimal));

    public static readonly BindableProperty TargetAmountProperty =
        BindableProperty.Create(nameof(TargetAmount), typeof(decimal), typeof(decimal));

    public static readonly BindableProperty FocusedCommandProperty =
        BindableProperty.Create(nameof(FocusedCommand), typeof(IAsyncRelayCommand),
            typeof(IAsyncRelayCommand));

    /// <summary>
    /// The property reads and writes through the bindable property store, so values set by a
    /// binding and values set in code are the same value.
    /// </summary>
    public decimal CurrentBalance
    {
        get => (decimal)GetValue(CurrentBalanceProperty);
        set => SetValue(CurrentBalanceProperty, value);
    }

    public decimal TargetAmount
    {
        get => (decimal)GetValue(TargetAmountProperty);
        set => SetValue(TargetAmountProperty, value);
    }

    public IAsyncRelayCommand FocusedCommand
    {
        get => (IAsyncRelayCommand)GetValue(FocusedCommandProperty);
        set => SetValue(FocusedCommandProperty, value);
    }

    /// <summary>
    /// The toolkit generator drops the On prefix and Async suffix, so XAML binds this as
    /// HowFundsWorkCommand.
    /// </summary>
    [RelayCommand]
    private async Task OnHowFundsWorkAsync()
    {
        // The ./ prefix makes the route relative, so the modal is pushed onto the current Shell
        // navigation stack.
        await Shell.Current.GoToAsync("./HowFundsWorkModal");
    }
}
