/*
 * Looks up survey questions by alias, reports the question count and loads synchronously.
 */
using System.ComponentModel;

namespace EveryDollar.Domains.SmartMoney.Models;

public interface ISmartMoneyRecommendationsSurveyModel : INotifyPropertyChanged
{
    int TotalQuestions { get; }

    string GetQuestion(string alias);

    void Load();
}
