/*
 * Defines what every question model exposes: a key, a question type, a label and whether the
 * question is answered.
 */
using System.ComponentModel;
using Lorrivik.SelsaRa.MobileBff.Client.Common;

namespace EveryDollar.Domains.SmartMoney.Models.Questions;
public interface IQuestionModel : INotifyPropertyChanged
{
    string Key { get; }
    PromptQuestionType Type { get; }
    string Label { get; }
    bool IsAnswered { get; }
}
