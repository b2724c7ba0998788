/*
 * Shows the details of one budget item, picked by the id passed in the Shell query string. Each
 * time the page appears, it switches Android soft input to resize, looks up the item in the
 * selected budget, and builds a content view that fits the model's concrete type. It then points
 * the named template parts at that model. On leaving, it switches soft input back to pan; once the
 * page is off both the navigation and modal stacks, it drops expense and sinking-fund models and
 * disconnects the keyboard bar handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.Budget.Events;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Domains.Budget.Templates.BudgetItemDetails;
using EveryDollar.Domains.Transactions.ViewModels;
using EveryDollar.Platforms.Android.Helpers;
using EveryDollar.Shared.Controls.KeyboardBar;
using EveryDollar.Shared.ErrorHandling;
using Microsoft.Extensions.DependencyInjection;
using Lorrivik.Logging.Loggers.Mobile;

namespace EveryDollar.Domains.Budget.Pages;

[XamlCompilation(XamlCompilationOptions.Compile)]
[QueryProperty(nameof(BudgetItemId), nameof(BudgetItemId))]
public partial class BudgetItemDetailsPage : ContentPage
{
    private readonly IBudgetsModel budgetsModel = Startup.ServiceProvider.GetRequiredService<IBudgetsModel>();
    private readonly ICoinDrawerViewModel coinDrawerViewModel = Startup.ServiceProvider.GetRequiredService<ICoinDrawerViewModel>();

    private string budgetItemId;
    private IBudgetItemModel model;

    public BudgetItemDetailsPage()
    {
        InitializeComponent();
    }

    public string BudgetItemId
    {
        get => budgetItemId;
        set
        {
            // A null query value is ignored, so the previously set id stays in use for the next
            // lookup.
            if (value == null)
            {
                return;
            }

            this.budgetItemId = value;
        }
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();

        AndroidSoftInputHelpers.SetSoftInputResize();

        LoadBudgetItem();
    }

    protected override void OnDisappearing()
    {
        AndroidSoftInputHelpers.SetSoftInputPan();

        base.OnDisappearing();

        // Still being on a stack means the page is only covered by another page, so the model and
        // bindings are kept for when it returns.
        if (Shell.Current.Navigation.NavigationStack.Contains(this)
            || Shell.Current.Navigation.ModalStack.Contains(this))
        {
            return;
        }

        // Clear model and BindingContext on disappear
        if (model is IExpenseBudgetItemModel or ISinkingFundBudgetItemModel)
        {
            BindingContext = null;
            model = null;
        }

        KeyboardBarTemplatedChild()?.Handler?.DisconnectHandler();
    }

    protected override void OnParentSet()
    {
        base.OnParentSet();

        // A null parent means the page left the visual tree, so its disposable children are
        // released here.
        if (Parent == null)
        {
            foreach (var disposable in InternalChildren.OfType<IDisposable>())
            {
                disposable.Dispose();
            }
        }
    }

    private void UpdateControlTemplateBindings()
    {
        var content = new List<string>
        {
            "BudgetItemProgressContainer",
            "BudgetItemTitleGrid",
            "BudgetItemNoteContainer",
            "BudgetItemActivityContainer"
        };

        // Every name must exist in the control template, because a missing child yields null and
        // the loop below dereferences it.
        var views = content.Select(childName => (View)GetTemplateChild(childName));

        foreach (var view in views)
        {
            view.BindingContext = model;
        }
    }

    [RelayCommand]
    private async Task AddTransactionAsync()
    {
        try
        {
            // For an item with id "abc" this builds the route
            // EditTransactionPage?BudgetItemId=abc; if model is null, the exception is caught,
            // logged and shown as an alert.
            var queryParameters = $"{nameof(BudgetItemId)}={model.Id}";
            var route = $"EditTransactionPage?{queryParameters}";

            await Shell.Current.GoToAsync(route);
        }
        catch (Exception ex)
        {
            ex.LogException();
            await ErrorHandler.DisplayAlertAsync(AlertMessage.RomanticLinkError);
        }
    }

    private void DisplayAlertEventHandler(object sender, DisplayAlertEventArgs e)
    {
        DisplayAlert(e.Title, e.Message, e.Accept);
    }

    private void LoadBudgetItem()
    {
        // If no item has this id, updatedModel is null and SetContent falls back to an empty
        // ContentView.
        var updatedModel = budgetsModel.SelectedBudget.BudgetItems
            .OfType<IBudgetItemModel>()
            .FirstOrDefault(bi => bi.Id == budgetItemId);

        // No need to refresh the content if the models are the same class
        if (model != null && model.GetType() == updatedModel?.GetType())
        {
            return;
        }

        BindingContext = model = updatedModel;

        // Content and template bindings are rebuilt on the main thread after the BindingContext
        // has been assigned.
        MainThread.BeginInvokeOnMainThread(() =>
        {
            SetContent();
            UpdateControlTemplateBindings();
        });

        Shell.SetTabBarIsVisible(this, false);
    }
    
    private KeyboardBarView KeyboardBarTemplatedChild()
    {
        return GetTemplateChild("BudgetItemLeftToBudgetKeyboardBarName") as KeyboardBarView;
    }

    [RelayCommand]
    private async Task OnBackCommandAsync()
    {
        // Tab bar visibility is restored from the coin drawer state before leaving, since
        // LoadBudgetItem hid it.
        Shell.SetTabBarIsVisible(this, coinDrawerViewModel.IsTabBarVisible);

        await Shell.Current.GoToAsync("//budget?SelectedIds=", true);
    }

    private void SetContent()
    {
        // Concrete model classes select the view; Goal content gets no alert handler, and null or
        // unknown models get an empty view.
        Content = model switch
        {
            ExpenseBudgetItemModel => new ExpenseBudgetItemContent(DisplayAlertEventHandler),
            IncomeBudgetItemModel => new IncomeBudgetItemContent(DisplayAlertEventHandler),
            GoalBudgetItemModel => new GoalBudgetItemContent(),
            LegacyDebtBudgetItemModel => new LegacyDebtBudgetItemContent(DisplayAlertEventHandler),
            SnowballDebtBudgetItemModel => new SnowballDebtBudgetItemContent(DisplayAlertEventHandler),
            DeletedSnowballDebtBudgetItemModel => new DeletedSnowballDebtBudgetItemContent(DisplayAlertEventHandler),
            SinkingFundBudgetItemModel => new SinkingFundBudgetItemContent(DisplayAlertEventHandler),
            _ => new ContentView()
        };
    }
}
