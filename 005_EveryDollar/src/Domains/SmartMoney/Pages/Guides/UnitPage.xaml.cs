/*
 * Shows one guide unit as a sequence of prompts, each drawn by a modality view placed in the
 * container grid. Shell query parameters pass slugs or a URI into the shared UnitViewModel and
 * start a load, and a failed load navigates back one level. The page watches the view model's
 * Prompt. On each change it removes and disposes the previous modality, then either completes the
 * unit on a Done prompt or recolors the page and adds the matching modality. When the page
 * disappears it tears everything down, unless a modal is being opened over it.
 */
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using EveryDollar.Domains.SmartMoney.Models.Prompts;
using EveryDollar.Domains.SmartMoney.Models.Questions;
using EveryDollar.Domains.SmartMoney.Subviews.Modalities;
using EveryDollar.Domains.SmartMoney.ViewModels;
using EveryDollar.Shared.ErrorHandling;
using EveryDollar.Shared.Services;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Devices;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Domains.SmartMoney.Pages.Guides;

[XamlCompilation(XamlCompilationOptions.Compile)]
[QueryProperty(nameof(ModuleSlug), nameof(ModuleSlug))]
[QueryProperty(nameof(UnitSlug), nameof(UnitSlug))]
[QueryProperty(nameof(UnitUri), nameof(UnitUri))]
[QueryProperty(nameof(CompletionRoute), nameof(CompletionRoute))]
[QueryProperty(nameof(CloseOrCompleteAction), nameof(CloseOrCompleteAction))]
public sealed partial class UnitPage : ContentPage
{
    /// <summary>
    /// Resolved only on Android and null elsewhere, which is why every call goes through the
    /// null-conditional operator.
    /// </summary>
    private readonly IStatusBarService statusBarService;
    private readonly UnitViewModel viewModel;

    /// <summary>
    /// Grid cell for the active modality; DisposeContent relies on the modality being the
    /// container's last child.
    /// </summary>
    private const int ModalityRowPosition = 1;
    private const int ModalityColumnPosition = 0;
    private const RdsColors StandardBackgroundColor = RdsColors.Color20White;
    private const RdsColors VideoBackgroundColor = RdsColors.Color11Black;
    private const RdsColors TitleBackgroundColor = RdsColors.Color101Teal;

    public UnitPage()
    {
        if (DeviceInfo.Platform == DevicePlatform.Android)
            statusBarService = Startup.ServiceProvider.GetRequiredService<IStatusBarService>();

        InitializeComponent();
        BindingContext = viewModel = Startup.ServiceProvider.GetRequiredService<UnitViewModel>();
        // Removed again in OnDisappearing, before the view model is disposed.
        viewModel.PropertyChanged += OnViewModelPropertyChanged;
    }

    /// <summary>
    /// Shell assigns query properties one at a time, so passing both slugs starts one load after
    /// each assignment.
    /// </summary>
    public string ModuleSlug
    {
        set
        {
            viewModel.ModuleSlug = value;
            _ = LoadAsync();
        }
    }

    public string UnitSlug
    {
        set
        {
            viewModel.UnitSlug = value;
            _ = LoadAsync();
        }
    }

    public string? UnitUri
    {
        set
        {
            // A null URI is ignored and starts no load.
            if (value is null)
                return;

            // The string must be an absolute URI for the Uri constructor to accept it.
            _ = LoadAsync(new Uri(value));
        }
    }

    public string CompletionRoute
    {
        set => viewModel.CompletionRoute = value;
    }

    public Func<Task> CloseOrCompleteAction
    {
        set => viewModel.CloseOrCompleteAction = value;
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        // A modal being pushed also raises OnDisappearing, so the flag is reset and teardown is
        // skipped to keep the unit alive under the modal.
        if (viewModel.IsOpeningModal)
        {
            viewModel.IsOpeningModal = false;
            return;
        }

        // Teardown order: drop the modality, stop listening, clear the selected unit, then dispose
        // the view model last.
        DisposeContent();
        viewModel.PropertyChanged -= OnViewModelPropertyChanged;
        viewModel.ClearSelectedUnit();
        viewModel.Dispose();
    }

    private async Task LoadAsync()
    {
        // The handler reports success as a bool; false leaves the page by going up one route.
        var loaded = await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            await viewModel.LoadAsync();
        });

        if (!loaded)
            await Shell.Current.GoToAsync("..");
    }

    private async Task LoadAsync(Uri unitUri)
    {
        var loaded = await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            await viewModel.LoadUnitFromUriAsync(unitUri);
        });

        if (!loaded)
            await Shell.Current.GoToAsync("..");
    }

    private void OnViewModelPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // Only Prompt changes rebuild the content; other property changes are left to bindings.
        if (e.PropertyName is nameof(UnitViewModel.Prompt))
            _ = UpdateContentAsync();
    }

    private async Task UpdateContentAsync()
    {
        // A null prompt returns before DisposeContent, so the current modality stays on screen.
        if (viewModel.Prompt is null)
            return;

        DisposeContent();

        // A Done prompt adds no modality and leaves the page colors unchanged; the view model's
        // completion call decides what happens next.
        if (viewModel.Prompt.Type == PromptType.Done)
        {
            await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
            {
                await viewModel.CompleteUnitAsync();
            });
            return;
        }

        UpdatePageChrome();

        // Order matters: the binary and five-point question patterns must come before the general
        // single-question pattern, which would otherwise catch them. Unmatched prompts get an
        // ErrorModality.
        View modality = viewModel.Prompt switch
        {
            ISingleQuestionPromptModel { Question: IBinaryQuestionModel } => new BinaryModality(),
            ISingleQuestionPromptModel { Question: IFivePointScaleQuestionModel } => new FivePointScaleModality(),
            ISingleQuestionPromptModel => new SingleQuestionModality(),
            IMultipleQuestionPromptModel => new MultipleQuestionModality(),
            ICelebrationPromptModel => new CelebrationModality(),
            IPhoneOptInPromptModel => new PhoneOptInModality(),
            ITitlePromptModel => new TitleModality(),
            ITextPromptModel => new TextModality(),
            IVideoPromptModel => new VideoModality(),
            _ => new ErrorModality()
        };

        ContainerRef.Add(modality, ModalityColumnPosition, ModalityRowPosition);
    }

    private void UpdatePageChrome()
    {
        // Non-null is guaranteed because UpdateContentAsync checks Prompt first.
        if (viewModel.Prompt!.Type == PromptType.Video)
        {
            BackgroundColor = VideoBackgroundColor.ToColor();
            // Video prompts switch the status bar to full screen; the other branches switch it
            // back.
            statusBarService?.SetStatusBarFullScreen(true);
        }
        else if (viewModel.Prompt.Type == PromptType.Title)
        {
            BackgroundColor = TitleBackgroundColor.ToColor();
            statusBarService?.SetStatusBarFullScreen(false);
        }
        else
        {
            BackgroundColor = StandardBackgroundColor.ToColor();
            statusBarService?.SetStatusBarFullScreen(false);
        }
    }

    private void DisposeContent()
    {
        // With one child or none, nothing is removed; otherwise the last child, taken to be the
        // modality, is disposed if possible and then removed.
        if (ContainerRef.Count > 1)
        {
            var modality = ContainerRef.Children[^1];
            if (modality is IDisposable disposableModality)
                disposableModality.Dispose();

            ContainerRef.Remove(modality);
        }
    }

    [RelayCommand]
    private async Task CloseAsync()
    {
        // A supplied close action replaces the default navigation entirely.
        if (viewModel.CloseOrCompleteAction is not null)
        {
            await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
            {
                await viewModel.CloseOrCompleteAction.Invoke();
            });
            return;
        }

        // If either stack is deeper than one page, the page pops to root without animation;
        // otherwise it goes up one route.
        var hasNavigationStack = Shell.Current.Navigation.ModalStack.Count > 1
            || Shell.Current.Navigation.NavigationStack.Count > 1;

        if (hasNavigationStack)
        {
            await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
            {
                await Shell.Current.Navigation.PopToRootAsync(false);
            });
        }
        else
        {
            await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
            {
                await Shell.Current.GoToAsync("..");
            });
        }
    }

    [RelayCommand]
    private async Task GoBackAsync()
    {
        // Stepping back through prompts is left to the view model.
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            await viewModel.GoBackAsync();
        });
    }
}
