/*
 * Converts between the survey service's JSON and the domain Survey model, in both directions.
 * MapSurvey deserializes into the internal SurveyRoot models and copies fields across, with
 * MapSurveyQuestions and MapQuestionOptions building the question list. MapSurveyToResponseRoot
 * goes the other way, keeping only answered questions for posting back. No state is kept between
 * calls.
 */
using EveryDollar.Clients.Survey.Models;
using EveryDollar.Domains.Profile.Survey.Models;
using Newtonsoft.Json;

namespace EveryDollar.Clients.Survey;

public class MapSurveyService : IMapSurvey
{

    public Domains.Profile.Survey.Models.Survey MapSurvey(string surveyJson)
    {
        // Malformed JSON is left to Newtonsoft to throw, but the literal JSON "null" gives null,
        // which becomes an InvalidOperationException here.
        var surveyRoot = JsonConvert.DeserializeObject<SurveyRoot>(surveyJson) 
            ?? throw new InvalidOperationException("Failed to deserialize survey JSON");
        
        // Id and Title come from the embedded survey, not the root's own title, and are null when
        // "_embedded" or its survey is missing.
        var survey = new Domains.Profile.Survey.Models.Survey
        {
            Id = surveyRoot.EmbeddedSurvey?.Survey?.Id,
            Title = surveyRoot.EmbeddedSurvey?.Survey?.Title,
            Description = surveyRoot.Description,
            IsComplete = surveyRoot.Complete,
            UserResponseId = surveyRoot.UserResponseId,
            Questions = MapSurveyQuestions(surveyRoot)
        };

        return survey;

    }

    /// <summary>
    /// Questions whose answer lists are null or empty are dropped, so a survey with three questions
    /// and two answered yields two responses.
    /// </summary>
    public ResponseRoot MapSurveyToResponseRoot(Domains.Profile.Survey.Models.Survey survey)
    {
        var responses = new List<Response>();

        // Null Questions gives a ResponseRoot with an empty list rather than a null one.
        survey.Questions?.ForEach(question =>
            {
                var response = new Response
                {
                    Alias = question.Alias,
                    Type = question.Type,
                    Answers = new List<Answer>(),
                };

                //Only add this response to the list of responses if there is answer data
                if (question.Answers is { Count: > 0 })
                {
                    //Add all the answers to the response's answer list
                    question.Answers.ForEach(answer => response.Answers.Add(new Answer
                    {
                        Value = answer.AnswerValue,
                    }));

                    responses.Add(response);
                }
            });

        return new ResponseRoot
        {
            UserResponse = responses
        };
    }

    /// <summary>
    /// Produces one domain question per source question, in source order.
    /// </summary>
    private List<Domains.Profile.Survey.Models.Question> MapSurveyQuestions(SurveyRoot surveyRoot)
    {
        // A missing "questions" array maps to an empty list, never null.
        if (surveyRoot.Questions is null)
            return [];

        return surveyRoot.Questions
        .Select(q =>
        {
            var question = new Domains.Profile.Survey.Models.Question
            {
                Type = q.Type,
                Alias = q.Alias,
                Title = q.Title,
                Description = q.Description
            };

            if (q.Options != null)
            {
                question.Options = MapQuestionOptions(q);
            }

            // Labels stay null when absent; when present, each missing side becomes an empty
            // string so readers never get null.
            if (q.Labels != null)
            {
                question.Labels = new QuestionLabels()
                {
                    Left = q.Labels?.Left ?? string.Empty,
                    Right = q.Labels?.Right ?? string.Empty,
                    Center = q.Labels?.Center ?? string.Empty
                };
            }

            // Constraints follow the same rule: null when absent, empty strings for missing parts.
            if (q.Constraints != null)
            {
                question.Constraints = new QuestionConstraints
                {
                    Min = q.Constraints?.Min ?? string.Empty,
                    Max = q.Constraints?.Max ?? string.Empty,
                    Increment = q.Constraints?.Increment ?? string.Empty
                };
            }

            // Answers always start empty, and any answers in the source JSON are not carried over.
            question.Answers = [];
            return question;
        })
        .ToList();
    }

    /// <summary>
    /// Null Options yields an empty list; each option keeps only its id and label.
    /// </summary>
    private List<QuestionOption> MapQuestionOptions(Models.Question question)
    {
        return question.Options?.Select(o => new QuestionOption
        {
            Id = o.Id,
            Label = o.Label,
        })?.ToList() ?? [];
    }
}
