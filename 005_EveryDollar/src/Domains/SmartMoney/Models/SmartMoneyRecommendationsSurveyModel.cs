/*
 * Loads survey questions from a JSON resource embedded in the executing assembly into a dictionary
 * keyed by alias, and looks up question text by alias. TotalQuestions follows the dictionary's
 * count.
 */
using System.Reflection;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.SmartMoney.Services;
using Newtonsoft.Json;

namespace EveryDollar.Domains.SmartMoney.Models;

public class SmartMoneyRecommendationsSurveyModel : ObservableObject, ISmartMoneyRecommendationsSurveyModel
{
    private const string QuestionDataFile = "EveryDollar.SmartMoney.Resources.SmartMoneyRecommendationsSurveyData.json";
    private readonly IEveryDollarUserProfileRepository everyDollarUserProfileRepository;

    private Dictionary<string, SmartMoneySurveyQuestion> questions = new();

    public SmartMoneyRecommendationsSurveyModel(IEveryDollarUserProfileRepository everyDollarUserProfileRepository)
    {
        this.everyDollarUserProfileRepository = everyDollarUserProfileRepository;
    }

    internal Dictionary<string, SmartMoneySurveyQuestion> Questions
    {
        private get => this.questions;
        set
        {
            if (this.SetProperty(ref this.questions, value))
            {
                this.OnPropertyChanged(nameof(this.TotalQuestions));
            }
        }
    }

    public int TotalQuestions => this.Questions.Count;

    /// <summary>
    /// An unknown alias returns an empty string rather than throwing.
    /// </summary>
    public string GetQuestion(string alias) => this.Questions.TryGetValue(alias, out var question) ? question.Question : string.Empty;

    public void Load()
    {
        // Once questions are present Load does nothing, so repeated calls read the resource once.
        // A null or empty deserialized list leaves the dictionary empty, and a later call reads
        // the resource again.
        if (this.Questions.Any())
        {
            return;
        }

        using var questionsStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(QuestionDataFile)
            ?? throw new InvalidOperationException($"Resource '{QuestionDataFile}' not found.");
        using var reader = new StreamReader(questionsStream);
        var questionsJson = reader.ReadToEnd();
        var surveyQuestions = JsonConvert.DeserializeObject<List<SmartMoneySurveyQuestion>>(questionsJson);

        if (surveyQuestions != null && surveyQuestions.Any())
        {
            // Aliases must be unique, because ToDictionary throws ArgumentException on a repeated
            // alias. Assigning through the property also raises the TotalQuestions notice.
            this.Questions = surveyQuestions.ToDictionary(q => q.Alias, q => q);
        }
    }
}

public record SmartMoneySurveyQuestion
{
    [JsonProperty("alias")]
    public string Alias { get; init; } = string.Empty;

    [JsonProperty("question")]
    public string Question { get; init; } = string.Empty;
}
