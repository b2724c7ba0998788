/*
 * Shared base for question models: copies key, type and label from the contract and rejects a
 * missing key or type. The constructor is protected, so only subclasses create instances.
 * IsAnswered defaults to false for subclasses that do not override it.
 */
using Lorrivik.SelsaRa.MobileBff.Client.Contracts.PromptSentiment;
using Lorrivik.SelsaRa.MobileBff.Client.Common;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.SmartMoney.Exceptions;

namespace EveryDollar.Domains.SmartMoney.Models.Questions;

public class QuestionModelBase : ObservableObject, IQuestionModel
{
    public string Key { get; }
    public PromptQuestionType Type { get; }
    public string Label { get; }
    public virtual bool IsAnswered => false;

    protected QuestionModelBase(QuestionContract questionContract)
    {
        // An empty key is rejected just like a null one.
        if (string.IsNullOrEmpty(questionContract.Key))
            throw new InvalidQuestionException("The question key cannot be null");

        if (questionContract.Type == null)
            throw new InvalidQuestionException("The question type cannot be null");

        Key = questionContract.Key;
        Type = questionContract.Type.Value;
        // The label is copied without checks.
        Label = questionContract.Label;
    }
}
