/*
 * Contract for turning survey JSON into the domain Survey, and for turning an answered Survey back
 * into a response payload.
 */
using EveryDollar.Clients.Survey.Models;
using EveryDollar.Domains.Profile.Survey.Models;

namespace EveryDollar.Clients.Survey;

public interface IMapSurvey
{
    public Domains.Profile.Survey.Models.Survey MapSurvey(string surveyJson);
    public ResponseRoot MapSurveyToResponseRoot(Domains.Profile.Survey.Models.Survey survey);
}
