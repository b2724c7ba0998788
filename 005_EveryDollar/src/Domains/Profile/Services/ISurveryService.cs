/*
 * Posts a survey rating and comment asynchronously, without a cancellation token.
 */
namespace EveryDollar.Domains.Profile.Services;

public interface ISurveryService
{
    Task PostAnswersAsync(int rating, string comment);
}
