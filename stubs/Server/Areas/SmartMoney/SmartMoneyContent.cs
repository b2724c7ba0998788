namespace Server.Areas.SmartMoney;

/// <summary>One screen of a unit's prompt sequence; Questions only for question prompts.</summary>
public sealed record Prompt(string Type, string Title, string? Body = null, params Question[] Questions);

/// <summary>A question; each option's label is shown, its value is what the profile keeps.</summary>
public sealed record Question(string Key, string Type, string Label, params (string Label, string Value)[] Options);

public sealed record Unit(string Slug, string Title, string Description, int TimeEstimateSeconds, params Prompt[] Prompts);

public sealed record Module(string Slug, string Title, string Description, bool Listed, params Unit[] Units);

/// <summary>
/// The lesson content the prompt-sentiment service serves: the core lessons, the intake surveys
/// whose answers fill the user's profile, and the onboarding lesson of the launch flow. Text bodies
/// are the app's text-content JSON.
/// </summary>
public static class SmartMoneyContent
{
    public const string CoreModule = "intake-essential-units";

    private static string Text(string paragraph) =>
        System.Text.Json.JsonSerializer.Serialize(new[] { new { type = "paragraph", content = paragraph } });

    private static Prompt Done(string title) => new("celebration", title, "Nice work. Keep it up!");

    /// <summary>The questions whose answers the opt-in summary reads back from the profile.</summary>
    private static Prompt[] PlanQuestions() =>
    [
        new Prompt("question", "Why get out of debt?", null, new Question("GetOutOfDebtMotivation", "single_selection", "What motivates you most?",
            ("Stop living paycheck to paycheck", "STOP_LIVING_PAYCHECK_TO_PAYCHECK"), ("Build wealth", "BUILD_WEALTH"), ("Retire comfortably", "RETIRE_COMFORTABLY"), ("Have fun", "HAVE_FUN"))),
        new Prompt("question", "How long will it take?", null, new Question("DebtPayoffTimeframeEstimate", "single_selection", "How long do you think paying off your debt will take?",
            ("Less than a year", "LESS_THAN_ONE_YEAR"), ("1-2 years", "ONE_TO_TWO_YEARS"), ("2-3 years", "TWO_TO_THREE_YEARS"), ("3-5 years", "THREE_TO_FIVE_YEARS"), ("5 years or more", "FIVE_YEARS_OR_MORE"))),
        new Prompt("question", "Daily lessons", null, new Question("DailyLessonCommitment", "single_selection", "How much time can you give each day?",
            ("5 minutes", "FIVE_MINUTES"), ("10 minutes", "TEN_MINUTES"), ("15 minutes", "FIFTEEN_MINUTES"), ("I can't commit time every day", "NO_COMMITMENT"))),
    ];

    public static readonly Module[] Modules =
    [
        new(CoreModule, "Budgeting Essentials", "The lessons every budget starts with.", true,
            new Unit("zero-based-budget", "Give Every Dollar a Job", "Plan every dollar before the month begins.", 180,
                new Prompt("title", "Give Every Dollar a Job"),
                new Prompt("text", "Income minus expenses", Text("Plan your income down to zero: every dollar gets a job before the month starts.")),
                new Prompt("question", "Check in", null, new Question("budget_before_month", "binary", "Do you make your budget before the month begins?", ("thumbs_up", "thumbs_up"), ("thumbs_down", "thumbs_down"))),
                new Prompt("question", "Eating out", null, new Question("eating_out_monthly", "currency", "How much do you spend eating out each month?")),
                Done("You planned your money!")),
            new Unit("track-spending", "Track Your Spending", "Tracking keeps your plan honest.", 240,
                new Prompt("title", "Track Your Spending"),
                new Prompt("text", "Track every transaction", Text("Track each purchase against a budget line so you always know what is left.")),
                new Prompt("question", "How sure are you?", null, new Question("tracking_confidence", "five_point_scale", "How confident are you in tracking every purchase?",
                    ("five_point_scale_one", "1"), ("five_point_scale_two", "2"), ("five_point_scale_three", "3"), ("five_point_scale_four", "4"), ("five_point_scale_five", "5"))),
                new Prompt("question", "Purchases", null, new Question("weekly_purchases", "number", "How many purchases do you make in a week?")),
                new Prompt("question", "Where you track", null, new Question("tracking_places", "multiple_selection", "Where do you track spending?", ("App", "App"), ("Paper", "Paper"), ("Bank statement", "Bank statement"))),
                Done("You are on track!")),
            new Unit("debt-snowball", "The Debt Snowball", "Pay off debts smallest to largest.", 300,
                new Prompt("title", "The Debt Snowball"),
                new Prompt("text", "Smallest to largest", Text("List your debts smallest to largest and throw every extra dollar at the smallest one.")),
                new Prompt("question", "Your income", null, new Question("income_to_debt_percentage", "percentage", "What share of your income goes to debt?")),
                new Prompt("question", "Your smallest debt", null, new Question("smallest_debt_name", "freeform_text", "What is your smallest debt?")),
                Done("Your snowball is rolling!"))),
        new("intake-surveys", "Intake Surveys", "What your plan is built from.", false,
            new Unit("recommendation-intake-survey", "Your Personalized Plan", "A few questions about you and your money.", 120,
                [new Prompt("title", "Let's Build Your Plan"), .. PlanQuestions(), Done("Your plan is ready!")]),
            new Unit("everydollar-phone-number-opt-in", "Text Reminders", "Reminders by text message.", 30,
                new Prompt("phone_opt_in", "Get reminders by text", "We'll text you when a to-do needs you.", new Question("PhoneNumber", "phone_number", "Phone number")),
                Done("You're signed up!"))),
        new("3-0-opt-in-surveys", "Opt-In Survey", "Is Smart Money for you?", false,
            new Unit("3-0-opt-in-survey", "Opt-In Survey", "A few questions about your debt.", 60, PlanQuestions())),
        new("everydollar-onboarding", "Welcome", "Getting started.", false,
            new Unit("onboarding", "Welcome to EveryDollar", "Let's set you up.", 90,
                new Prompt("title", "Welcome to EveryDollar"),
                new Prompt("text", "Why budget?", Text("A budget is a plan for your money, so you tell it where to go.")),
                new Prompt("question", "Your goal", null, new Question("TopMoneyGoal", "single_selection", "What is your top money goal?",
                    ("Pay off debt", "PAY_OFF_DEBT"), ("Stop living paycheck to paycheck", "STOP_LIVING_PAYCHECK_TO_PAYCHECK"), ("Save for retirement", "SAVE_FOR_RETIREMENT"))),
                Done("You're all set!"))),
    ];

    public static Module? FindModule(string slug) => Modules.FirstOrDefault(m => m.Slug == slug);

    public static Unit? FindUnit(string module, string unit) => FindModule(module)?.Units.FirstOrDefault(u => u.Slug == unit);
}
