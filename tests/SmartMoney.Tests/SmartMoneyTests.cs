using EveryDollar.Common;
using EveryDollar.Common.EveryDollarUserProfile;
using EveryDollar.Common.SmartMoney;
using EveryDollar.Common.User;
using EveryDollar.Domains.Dashboard;
using EveryDollar.Domains.Dashboard.Models;
using EveryDollar.Domains.Dashboard.ViewModels;
using EveryDollar.Domains.Dashboard.ViewModels.Components;
using EveryDollar.Domains.PersonalizedContent.ViewModels;
using EveryDollar.Domains.SmartMoney.Models;
using EveryDollar.Domains.SmartMoney.Models.EveryDollarUserProfile;
using EveryDollar.Domains.SmartMoney.Models.Prompts;
using EveryDollar.Domains.SmartMoney.Models.Questions;
using EveryDollar.Domains.SmartMoney.ViewModels;
using Lorrivik.SelsaRa.MobileBff.Client.Contracts.Recommendation;
using Microsoft.CorrelationVector;
using Microsoft.Extensions.DependencyInjection;

using Tests.Shared;

namespace SmartMoney.Tests;

public class SmartMoneyTests
{
    [Fact]
    public async Task The_Today_dashboard_shows_the_cards_of_the_accounts_budget()
    {
        await using var app = await AppOverServer.StartAsync();
        var dashboard = app.Get<IDashboardModel>();

        await dashboard.LoadAsync(CancellationToken.None);
        Assert.DoesNotContain(dashboard.Components, c => c.Type == DashboardComponentType.WheelOfHappiness);

        app.CreateBudget(("Rent", 1200m));
        await dashboard.LoadAsync(CancellationToken.None);
        var viewModel = app.Get<IDashboardViewModel>();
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
        var lesson = library.IncompleteUnits.First();
        var unit = app.Get<UnitViewModel>();
        await unit.LoadUnitFromUriAsync(new Uri(lesson.StartUri));

        Assert.Empty(library.CompletedUnits);
        Assert.Equal(lesson.Title, unit.Prompt!.Title);
    }

    [Fact]
    public async Task The_guides_count_a_lesson_finished_with_its_scale_question_answered()
    {
        await using var app = await AppOverServer.StartAsync();
        var unit = app.Get<UnitViewModel>();
        unit.ModuleSlug = "intake-essential-units";
        unit.UnitSlug = "track-spending";

        await unit.LoadAsync();
        while (unit.Prompt is not DonePromptModel)
        {
            if (unit.Prompt is ISingleQuestionPromptModel { Question: IFivePointScaleQuestionModel scale })
            {
                scale.Selection = scale.Selections[^1];
            }

            await unit.SubmitAsync();
        }

        var guides = app.Get<IModulesModel>();
        await guides.LoadAsync(CancellationToken.None);
        var module = guides.Modules.Single();
        Assert.Equal((1, 3), (module.ProgressCurrent, module.ProgressTotal));
    }

    [Fact]
    public async Task Back_in_a_lesson_shows_the_prompt_before()
    {
        await using var app = await AppOverServer.StartAsync();
        var unit = app.Get<UnitViewModel>();
        unit.ModuleSlug = "everydollar-onboarding";
        unit.UnitSlug = "onboarding";

        await unit.LoadAsync();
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
        app.CreateBudget(("Groceries", 600m), ("Rent", 1200m));
        var features = app.Get<IAppFeatures>();
        await PaidPurchase.BuyAsync(app.Services, app.Server);
        Assert.False(features.IsSmartMoneyEnabled);

        await app.Get<ISmartMoneyEnrollmentModel>().SaveAsync(true, CancellationToken.None);
        Assert.True(features.IsSmartMoneyEnabled);

        var recommendations = app.Get<IRecommendationsModel>();
        await recommendations.LoadAsync(CancellationToken.None);
        Assert.Equal(["Trim Rent by 10%", "Trim Groceries by 10%"], recommendations.Recommendations.Select(r => r.Title));
        await recommendations.Recommendations[0].UpdateRecommendationAsync(new UpdateRecommendationContract { Status = RecommendationTaskStatus.Completed }, CancellationToken.None);
        await recommendations.LoadAsync(CancellationToken.None);
        Assert.Equal(RecommendationTaskStatus.Completed, recommendations.Recommendations[0].Status);

        var survey = app.Get<UnitViewModel>();
        survey.ModuleSlug = IIntakeSurveyModel.IntakeSurveyModuleSlug;
        survey.UnitSlug = IIntakeSurveyModel.IntakeSurveyUnitSlug;
        await survey.LoadAsync();
        await survey.SubmitAsync();
        var motivation = (ISingleSelectionQuestionModel)((ISingleQuestionPromptModel)survey.Prompt!).Question;
        motivation.Selection = motivation.Selections[1];
        await survey.SubmitAsync();
        var profile = app.Get<IEveryDollarUserProfileModel>();
        await profile.LoadAsync(CancellationToken.None);
        Assert.Equal(GetOutOfDebtMotivation.BuildWealth, profile.Profile.GetOutOfDebtMotivation);
    }
}
