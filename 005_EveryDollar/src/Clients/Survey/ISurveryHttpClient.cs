/*
 * Contract for survey GET and POST calls returning raw response strings.
 */
namespace EveryDollar.Clients.Survey;
public interface ISurveryHttpClient
{
    Task<string?>? Get(string route);
    Task<string?>? Post(string route, string postBody);
}
