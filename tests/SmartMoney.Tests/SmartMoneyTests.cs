/*
 * Checks the Smart Money features end to end: the dashboard cards, lessons, surveys, enrollment,
 * recommendations and the user profile. Each test starts an app with AppOverServer.StartAsync and
 * resolves models and view models from it with Get. It then drives them the way screens do.
 * Lessons are worked by answering prompts in a loop until the done prompt appears. Results are
 * read back from the app's models or from the server's SmartMoneyStore, and some tests also build
 * MAUI views or the shell through the dispatcher to check what is on screen.
 */
using EveryDollar;
using EveryDollar.Common;
using EveryDollar.Common.EveryDollarUserProfile;
using EveryDollar.Common.SmartMoney;
using EveryDollar.Common.User;
using EveryDollar.Domains.Dashboard;
using EveryDollar.Domains.Dashboard.Models;
using EveryDollar.Domains.Dashboard.Templates;
using EveryDollar.Domains.Dashboard.ViewModels;
using EveryDollar.Domains.Dashboard.ViewModels.Components;
using EveryDollar.Domains.PersonalizedContent.ViewModels;
using EveryDollar.Domains.SmartMoney.Models;
using EveryDollar.Domains.SmartMoney.Models.EveryDollarUserProfile;
using EveryDollar.Domains.SmartMoney.Models.Factories;
using EveryDollar.Domains.SmartMoney.Models.Prompts;
using EveryDollar.Domains.SmartMoney.Models.Questions;
using EveryDollar.Domains.SmartMoney.Pages.Guides;
using EveryDollar.Domains.SmartMoney.Pages.Recommendations;
using EveryDollar.Domains.SmartMoney.Subviews.Modalities.Questions;
using EveryDollar.Domains.SmartMoney.ViewModels;
using Lorrivik.SelsaRa.MobileBff.Client.Contracts.Recommendation;
using Microsoft.CorrelationVector;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Animations;
using Microsoft.Maui.Handlers;
using Server.Areas.SmartMoney;
using System.Windows.Input;

using Tests.Shared;

namespace SmartMoney.Tests;

public class SmartMoneyTests
{
    /// <summary>
    /// Before any budget exists, the dashboard has no wheel-of-happiness component. After a budget
    /// is created and the dashboard reloads, the view models built from it include the wheel and
    /// the locked state but no to-do card.
    /// </summary>
    [Fact]
    public async Task The_Today_dashboard_shows_the_cards_of_the_accounts_budget()
    {
        await using var app = await AppOverServer.StartAsync();
        var dashboard = app.Get<IDashboardModel>();

        await dashboard.LoadAsync(CancellationToken.None);
        Assert.DoesNotContain(dashboard.Components, c => c.Type == DashboardComponentType.WheelOfHappiness);

        // The budget gets one Rent item of 1200, and the dashboard model must be loaded again for
        // the new components to appear.
        app.CreateBudget(("Rent", 1200m));
        await dashboard.LoadAsync(CancellationToken.None);
        var viewModel = app.Get<IDashboardViewModel>();
        // The component view models are built from the model's components, so this call has to
        // come after the second load.
        viewModel.LoadComponents();

        Assert.Contains(viewModel.ComponentViewModels, c => c is IWheelOfHappinessComponentViewModel);
        Assert.Contains(viewModel.ComponentViewModels, c => c is ISmartMoneyLockedStateComponentViewModel);
        Assert.DoesNotContain(viewModel.ComponentViewModels, c => c is IToDoViewModel);
    }

    [Fact]
    public async Task The_lesson_library_lists_the_lessons_and_opens_one()
    {
        await using var app = await AppOverServer.StartAsync();
        var library = app.Get<ILessonLibraryViewModel>();

        await library.LoadAsync();
        // First throws if the library has no incomplete units, so a fresh account is expected to
        // have at least one.
        var lesson = library.IncompleteUnits.First();
        var unit = app.Get<UnitViewModel>();
        // Opens the lesson by its start URI, the same way tapping it in the library does, so the
        // unit's first prompt carries the lesson's title.
        await unit.LoadUnitFromUriAsync(new Uri(lesson.StartUri));

        Assert.Empty(library.CompletedUnits);
        Assert.Equal(lesson.Title, unit.Prompt!.Title);
    }

    [Fact]
    public async Task The_guides_page_opens_and_counts_a_lesson_finished_with_its_scale_question_answered()
    {
        await using var app = await AppOverServer.StartAsync();
        var unit = app.Get<UnitViewModel>();
        unit.ModuleSlug = "intake-essential-units";
        unit.UnitSlug = "track-spending";

        await unit.LoadAsync();
        // The loop ends only when the done prompt appears. A unit that never reaches it would keep
        // the test running.
        while (unit.Prompt is not DonePromptModel)
        {
            // Only five-point scale questions get an answer; every other prompt is submitted as it
            // stands.
            if (unit.Prompt is ISingleQuestionPromptModel { Question: IFivePointScaleQuestionModel scale })
            {
                // The index ^1 picks the last option on the scale.
                scale.Selection = scale.Selections[^1];
            }

            await unit.SubmitAsync();
        }

        var guides = app.Get<IModulesModel>();
        await guides.LoadAsync(CancellationToken.None);
        var module = guides.Modules.Single();
        // The one finished unit counts toward the module's progress, so the module shows 1 of 3.
        Assert.Equal((1, 3), (module.ProgressCurrent, module.ProgressTotal));
        // As on a phone, the views the Guides page makes find the animation clock through the application's handler.
        var handler = new AppHandler();
        // The service provider holds only an animation manager driven by a Ticker, which is what
        // the Guides views look up.
        handler.SetMauiContext(new MauiContext(new ServiceCollection().AddSingleton<IAnimationManager>(new AnimationManager(new Ticker())).BuildServiceProvider()));
        Application.Current!.Handler = handler;
        // The page is created through the dispatcher so its views are built on the UI thread.
        var page = await ((IDispatcher)DispatcherProvider.Current).DispatchAsync(() => new GuidesPage());
        // There should be one child in the modules stack for the single module loaded above.
        Assert.Single(page.FindByName<StackLayout>("ModulesCollectionRef").Children);
    }

    [Fact]
    public async Task A_lessons_binary_and_currency_answers_are_kept_and_the_amount_shows_when_the_lesson_is_reopened()
    {
        await using var app = await AppOverServer.StartAsync();
        var unit = app.Get<UnitViewModel>();
        unit.ModuleSlug = "intake-essential-units";
        unit.UnitSlug = "zero-based-budget";

        await unit.LoadAsync();
        while (unit.Prompt is not DonePromptModel)
        {
            if (unit.Prompt is ISingleQuestionPromptModel { Question: IBinaryQuestionModel binary })
            {
                // Binary questions are answered with the thumbs_up value, and currency questions
                // with 150.
                binary.Selection = "thumbs_up";
            }
            else if (unit.Prompt is ISingleQuestionPromptModel { Question: ICurrencyQuestionModel amount })
            {
                amount.Currency = 150m;
            }

            await unit.SubmitAsync();
        }

        // The server-side profile for this account holds the answers under their question keys.
        var profile = app.Server.Services.GetRequiredService<SmartMoneyStore>().Profile(app.Account.UserId);
        // The currency answer is stored in hundredths, so 150 is kept as 15000, while the binary
        // answer is kept as its string.
        Assert.Equal(("thumbs_up", 15000L), ((string?)profile["budget_before_month"], (long?)profile["eating_out_monthly"]));
        // Loading the same unit again starts it over. Prompts are then submitted unchanged until
        // the currency question comes back.
        await unit.LoadAsync();
        while (unit.Prompt is not ISingleQuestionPromptModel { Question: ICurrencyQuestionModel })
        {
            await unit.SubmitAsync();
        }

        // The reopened currency question is expected to show the earlier answer of 150 rather than
        // an empty field.
        Assert.Equal(150m, ((ICurrencyQuestionModel)((ISingleQuestionPromptModel)unit.Prompt).Question).Currency);
    }

    [Fact]
    public async Task A_second_thumbs_tap_while_the_answer_is_sent_sends_it_once()
    {
        await using var app = await AppOverServer.StartAsync();
        var unit = app.Get<UnitViewModel>();
        unit.ModuleSlug = "intake-essential-units";
        unit.UnitSlug = "zero-based-budget";
        await unit.LoadAsync();
        // Submits prompts unanswered until the binary question is reached.
        while (unit.Prompt is not ISingleQuestionPromptModel { Question: IBinaryQuestionModel })
        {
            await unit.SubmitAsync();
        }

        // The count records how often the command sends. The TaskCompletionSource keeps the first
        // send pending, so the second tap arrives while that send is still in flight.
        var sent = 0;
        var sending = new TaskCompletionSource();
        var view = await ((IDispatcher)DispatcherProvider.Current).DispatchAsync(() => new BinaryQuestionView
        {
            BindingContext = ((ISingleQuestionPromptModel)unit.Prompt).Question,
            GoToNextPromptCommand = () => { sent++; return sending.Task; },
        });
        // Two quick taps on the thumbs up, as its tap recognizer hands them to the command.
        ICommand tap = view.SubmitCommand;
        // Each tap checks CanExecute before calling Execute, as a command binding does. While the
        // first send is pending, the second tap must not reach the command.
        for (var taps = 0; taps < 2; taps++)
        {
            if (tap.CanExecute("thumbs_up")) tap.Execute("thumbs_up");
        }

        // The pending send is released only after both taps, so exactly one send may have
        // happened.
        sending.SetResult();
        Assert.Equal(1, sent);
    }

    [Fact]
    public async Task The_opt_in_survey_the_offer_opens_fills_the_summary_and_Im_In_opts_in()
    {
        await using var app = await AppOverServer.StartAsync();
        var survey = app.Get<UnitViewModel>();

        // The survey is loaded from the URI the offer opens instead of from slugs set on the unit.
        await survey.LoadUnitFromUriAsync(new Uri("/prompt-sentiment/module/3-0-opt-in-surveys/unit/3-0-opt-in-survey"));
        while (survey.Prompt is not DonePromptModel)
        {
            // The casts assume every prompt before the done prompt is a single-selection question;
            // any other kind makes the cast throw.
            var question = (ISingleSelectionQuestionModel)((ISingleQuestionPromptModel)survey.Prompt!).Question;
            question.Selection = question.Selections[0];
            await survey.SubmitAsync();
        }

        var summary = app.Get<SmartMoneyOptInSummaryViewModel>();
        await summary.LoadAsync();
        // These messages are the ones the first option of each survey question produces.
        Assert.Equal("I want to stop living paycheck to paycheck.", summary.GetOutOfDebtMotivationMessage);
        Assert.Equal("I can commit to 5 minutes a day to daily lessons.", summary.DailyCommitmentMessage);
        await summary.NextCommand.ExecuteAsync(null);
        Assert.True(app.Server.Services.GetRequiredService<SmartMoneyStore>().IsOptedIn(app.Account.UserId));
    }

    [Fact]
    public async Task Back_in_a_lesson_shows_the_prompt_before()
    {
        await using var app = await AppOverServer.StartAsync();
        var unit = app.Get<UnitViewModel>();
        unit.ModuleSlug = "everydollar-onboarding";
        unit.UnitSlug = "onboarding";

        await unit.LoadAsync();
        // Records the first prompt's title, moves forward one prompt, then goes back and expects
        // that same title again.
        var first = unit.Prompt!.Title;
        await unit.SubmitAsync();
        await unit.GoBackAsync();

        Assert.Equal(first, unit.Prompt!.Title);
    }

    [Fact]
    public async Task The_launch_flows_onboarding_lesson_runs_to_its_end_and_keeps_the_answer()
    {
        await using var app = await AppOverServer.StartAsync();
        var unit = app.Get<UnitViewModel>();
        unit.ModuleSlug = "everydollar-onboarding";
        unit.UnitSlug = "onboarding";

        await unit.LoadAsync();
        while (unit.Prompt is not DonePromptModel)
        {
            // Every single-selection question gets its first option. For the goal question, that
            // option is the one the profile reads back as PayOffDebt.
            if (unit.Prompt is ISingleQuestionPromptModel { Question: ISingleSelectionQuestionModel goal })
            {
                goal.Selection = goal.Selections[0];
            }

            await unit.SubmitAsync();
        }

        var profile = app.Get<IEveryDollarUserProfileModel>();
        await profile.LoadAsync(CancellationToken.None);
        Assert.Equal(TopMoneyGoal.PayOffDebt, profile.Profile.TopMoneyGoal);
    }

    [Fact]
    public async Task A_paid_user_who_opted_in_gets_recommendations_marks_one_done_and_answers_a_prompt()
    {
        await using var app = await AppOverServer.StartAsync();
        // The budget has two items, Groceries at 600 and Rent at 1200. Each produces one move.
        app.CreateBudget(("Groceries", 600m), ("Rent", 1200m));
        var features = app.Get<IAppFeatures>();
        await PaidPurchase.BuyAsync(app.Services, app.Server);
        // Buying the paid plan on its own does not enable Smart Money; saving the enrollment as
        // true does.
        Assert.False(features.IsSmartMoneyEnabled);

        await app.Get<ISmartMoneyEnrollmentModel>().SaveAsync(true, CancellationToken.None);
        Assert.True(features.IsSmartMoneyEnabled);

        var recommendations = app.Get<IRecommendationsModel>();
        await recommendations.LoadAsync(CancellationToken.None);
        // The Rent move is expected ahead of the Groceries move, so a change in ordering fails
        // here.
        Assert.Equal(["Trim Rent by 10%", "Trim Groceries by 10%"], recommendations.Recommendations.Select(r => r.Title));
        // Status and margin are sent as two separate updates. The reload shows both were kept, so
        // an update that carries only the margin does not reset the status.
        await recommendations.Recommendations[0].UpdateRecommendationAsync(new UpdateRecommendationContract { Status = RecommendationTaskStatus.Completed }, CancellationToken.None);
        await recommendations.Recommendations[0].UpdateRecommendationAsync(new UpdateRecommendationContract { MonthlyMargin = 150m }, CancellationToken.None);
        // Only the second move, Groceries, is committed; the Rent move is completed instead.
        await recommendations.Recommendations[1].UpdateRecommendationAsync(new UpdateRecommendationContract { Status = RecommendationTaskStatus.Committed }, CancellationToken.None);
        await recommendations.LoadAsync(CancellationToken.None);
        Assert.Equal((RecommendationTaskStatus.Completed, 150m), (recommendations.Recommendations[0].Status, recommendations.Recommendations[0].MonthlyMargin));

        // The Today tab as the app's shell opens it, its cards loaded as the loading page does; the
        // To-Do card's "See All", tapped (its command run as the button runs it, not awaited: a failed
        // page shows an alert that waits for the person), opens Smart Moves with the committed move.
        await app.Get<IDashboardModel>().LoadAsync(CancellationToken.None);
        var main = Application.Current!.Dispatcher;
        await main.DispatchAsync(() => Application.Current.MainPage = new AppShell());
        await main.DispatchAsync(() => Shell.Current.GoToAsync("//dashboard"));
        // Single throws unless the Today page holds exactly one to-do card template.
        var toDo = Shell.Current.CurrentPage.GetVisualTreeDescendants().OfType<ToDoComponentTemplate>().Single();
        await main.DispatchAsync(() => toDo.GoToRecommendationsCommand.Execute(null));
        var smartMoves = Assert.IsType<SmartMovesPage>(Shell.Current.CurrentPage);
        // Only the committed Groceries move appears in the committed list, and the completed Rent
        // move does not.
        Assert.Equal("Trim Groceries by 10%", Assert.Single(((SmartMovesListViewModel)smartMoves.BindingContext).CommittedRecommendations).Title);

        var survey = app.Get<UnitViewModel>();
        survey.ModuleSlug = IIntakeSurveyModel.IntakeSurveyModuleSlug;
        survey.UnitSlug = IIntakeSurveyModel.IntakeSurveyUnitSlug;
        // The first intake prompt is submitted unanswered. The second prompt is the motivation
        // question, where the second option maps to BuildWealth in the profile.
        await survey.LoadAsync();
        await survey.SubmitAsync();
        var motivation = (ISingleSelectionQuestionModel)((ISingleQuestionPromptModel)survey.Prompt!).Question;
        motivation.Selection = motivation.Selections[1];
        await survey.SubmitAsync();
        var profile = app.Get<IEveryDollarUserProfileModel>();
        await profile.LoadAsync(CancellationToken.None);
        Assert.Equal(GetOutOfDebtMotivation.BuildWealth, profile.Profile.GetOutOfDebtMotivation);
    }

    [Fact]
    public async Task A_missing_prompt_becomes_the_error_prompt()
    {
        await using var app = await AppOverServer.StartAsync();

        // Creating the onboarding prompt with a null third argument yields an error prompt model
        // instead of throwing.
        var prompt = await app.Get<IPromptModelFactory>().CreateAsync("everydollar-onboarding", "onboarding", null);

        Assert.IsType<ErrorPromptModel>(prompt);
    }

    /// <summary>A phone number answered before shows in the field that binds the question.</summary>
    [Fact]
    public void A_phone_number_answered_before_shows_in_its_field()
    {
        // The question carries an earlier answer of ten digits as its most recent value.
        var question = new PhoneNumberQuestionModel(new() { Key = "PhoneNumber", Type = Lorrivik.SelsaRa.MobileBff.Client.Common.PromptQuestionType.PhoneNumber, MostRecentTakingValue = "5551234567" });
        var entry = new EveryDollar.Shared.Controls.PhoneNumberEntry { BindingContext = question };

        entry.SetBinding(EveryDollar.Shared.Controls.PhoneNumberEntry.PhoneNumberProperty, nameof(question.PhoneNumber));

        // Once bound, the entry shows the ten digits grouped as (555) 123-4567.
        Assert.Equal("(555) 123-4567", entry.Text);
    }

    [Fact]
    public async Task The_onboarding_results_bound_before_their_load_show_the_committed_total()
    {
        await using var app = await AppOverServer.StartAsync();
        app.CreateBudget(("Rent", 1200m));
        await PaidPurchase.BuyAsync(app.Services, app.Server);
        await app.Get<ISmartMoneyEnrollmentModel>().SaveAsync(true, CancellationToken.None);
        var recommendations = app.Get<IRecommendationsModel>();
        await recommendations.LoadAsync(CancellationToken.None);
        // Commits the only move, the one that trims Rent.
        await recommendations.Recommendations[0].UpdateRecommendationAsync(new UpdateRecommendationContract { Status = RecommendationTaskStatus.Committed }, CancellationToken.None);

        // The next start: the results page binds, then loads.
        Startup.RebuildServiceProvider();
        // The rebuilt service provider has to authenticate again before the results view model can
        // load.
        Assert.True(await app.Get<IAuthService>().AuthenticateAsync());
        var results = app.Create<RecommendationsOnboardingResultsPageViewModel>();
        // The value shown is captured before the load and again on every change notification. The
        // assertion therefore passes only if the load raises PropertyChanged for the total.
        var shown = results.CommittedTotalRecommendationsAmount;
        results.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(results.CommittedTotalRecommendationsAmount)) shown = results.CommittedTotalRecommendationsAmount;
        };
        await results.LoadAsync();

        // The committed move trims 10% of the 1200 Rent, which gives 120.
        Assert.Equal("$120", shown);
    }

    /// <summary>The application's handler, as the phone host gives it one.</summary>
    sealed class AppHandler() : ElementHandler<IApplication, object>(new PropertyMapper<IApplication, AppHandler>())
    {
        /// <summary>
        /// The handler needs no native view, so a plain object serves as its platform element.
        /// </summary>
        protected override object CreatePlatformElement() => new();
    }
}
