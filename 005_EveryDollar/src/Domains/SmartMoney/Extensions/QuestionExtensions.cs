/*
 * Maps question models to and from the service contracts, and to the views that display them.
 * Incoming QuestionContracts become concrete models chosen by their Type. Answered models become
 * typed response contracts chosen by their runtime interface. Models also become views bound to
 * themselves. The prompt mapping calls the response side, so a question model type with no arm in
 * ToContract makes sending that prompt throw.
 */
using EveryDollar.Domains.SmartMoney.Exceptions;
using EveryDollar.Domains.SmartMoney.Models.Questions;
using EveryDollar.Domains.SmartMoney.Subviews.Modalities.Questions;
using Lorrivik.SelsaRa.MobileBff.Client.Common;
using Lorrivik.SelsaRa.MobileBff.Client.Contracts.PromptSentiment;

namespace EveryDollar.Domains.SmartMoney.Extensions;

public static class QuestionExtensions
{
    /// <summary>
    /// Only questions whose IsAnswered is true are sent; unanswered ones are dropped rather than
    /// mapped to empty values.
    /// </summary>
    public static List<IQuestionResponseContract> ToContract(this IEnumerable<IQuestionModel> questionModels)
    {
        return questionModels
            .Where(q => q.IsAnswered)
            .Select(q => q.ToContract())
            .ToList();
    }

    /// <summary>
    /// Arms are tried in order, so a model implementing several interfaces takes the first match,
    /// and an unmatched type throws MissingQuestionContractMappingException. Most missing answers
    /// become an empty string, zero or an empty list.
    /// </summary>
    public static IQuestionResponseContract ToContract(this IQuestionModel questionModel)
    {
        // Currency is sent as whole cents: 12.34 times 100 gives 1234, and Convert.ToInt64 rounds
        // any leftover fraction instead of truncating it.
        const int CENTS_MULTIPLIER = 100;
        return questionModel switch
        {
            IBinaryQuestionModel q => new StringValueQuestionResponseContract
            {
                Key = q.Key,
                Response = q.Selection ?? string.Empty
            },
            ICurrencyQuestionModel q => new LongValueQuestionResponseContract
            {
                Key = q.Key,
                Response = Convert.ToInt64(q.Currency * CENTS_MULTIPLIER)
            },
            IFivePointScaleQuestionModel q => new StringValueQuestionResponseContract
            {
                Key = q.Key,
                Response = q.Selection ?? string.Empty
            },
            IFreeformTextQuestionModel q => new StringValueQuestionResponseContract
            {
                Key = q.Key,
                Response = q.Text ?? string.Empty
            },
            INumberQuestionModel q => new DecimalValueQuestionResponseContract
            {
                Key = q.Key,
                Response = q.Number ?? 0
            },
            IPercentageQuestionModel q => new DecimalValueQuestionResponseContract
            {
                Key = q.Key,
                Response = q.Percentage ?? 0
            },
            IPhoneNumberQuestionModel q => new StringValueQuestionResponseContract
            {
                Key = q.Key,
                Response = q.PhoneNumber
            },
            ISingleSelectionQuestionModel q => new StringValueQuestionResponseContract
            {
                Key = q.Key,
                Response = q.Selection?.ToString() ?? string.Empty
            },
            IMultipleSelectionQuestionModel q => new MultipleValueQuestionResponseContract
            {
                Key = q.Key,
                Response = q.Selected ?? new List<string>()
            },
            _ => throw new MissingQuestionContractMappingException(
                $"Cannot create a question response body for type \"{questionModel.GetType()}\"")
        };
    }
    
    /// <summary>
    /// Builds the concrete model that matches the contract's Type; an unknown Type throws
    /// InvalidQuestionException.
    /// </summary>
    public static IQuestionModel ToModel(this QuestionContract questionContract)
    {
        // The guarded FreeformText arm must stay above the plain one. A freeform question keyed
        // unit_feedback_question_text becomes an OptionalFreeformTextQuestionModel, and every
        // other freeform question becomes a FreeformTextQuestionModel.
        return questionContract.Type switch
        {
            PromptQuestionType.Binary => new BinaryQuestionModel(questionContract),
            PromptQuestionType.Currency => new CurrencyQuestionModel(questionContract),
            PromptQuestionType.FivePointScale => new FivePointScaleQuestionModel(questionContract),
            PromptQuestionType.FreeformText when "unit_feedback_question_text".Equals(questionContract.Key) => new OptionalFreeformTextQuestionModel(questionContract),
            PromptQuestionType.FreeformText => new FreeformTextQuestionModel(questionContract),
            PromptQuestionType.Number => new NumberQuestionModel(questionContract),
            PromptQuestionType.Percentage => new PercentageQuestionModel(questionContract),
            PromptQuestionType.PhoneNumber => new PhoneNumberQuestionModel(questionContract),
            PromptQuestionType.SingleSelection => new SingleSelectionQuestionModel(questionContract),
            PromptQuestionType.MultipleSelection => new MultipleSelectionQuestionModel(questionContract),
            _ => throw new InvalidQuestionException($"Unknown question type \"{questionContract.Type}\"")
        };
    }

    /// <summary>
    /// Keeps the contracts' order; the first unknown type throws, and then no list is returned.
    /// </summary>
    public static List<IQuestionModel> ToModels(this IEnumerable<QuestionContract> questionContracts)
    {
        return questionContracts.Select(qc => qc.ToModel()).ToList();
    }

    /// <summary>
    /// Each view gets the model itself as its BindingContext, so the view binds straight to the
    /// question. A model that matches none of the interfaces yields null.
    /// </summary>
    public static View? ToView(this IQuestionModel question)
    {
        return question switch
        {
            IBinaryQuestionModel _ => new BinaryQuestionView { BindingContext = question },
            ICurrencyQuestionModel _ => new CurrencyQuestionView { BindingContext = question },
            IFivePointScaleQuestionModel _ => new FivePointScaleQuestionView { BindingContext = question },
            IFreeformTextQuestionModel _ => new FreeformTextQuestionView { BindingContext = question },
            INumberQuestionModel _ => new NumberQuestionView { BindingContext = question },
            IPercentageQuestionModel _ => new PercentageQuestionView { BindingContext = question },
            IPhoneNumberQuestionModel _ => new PhoneNumberQuestionView { BindingContext = question },
            ISingleSelectionQuestionModel _ => new SingleSelectionQuestionView { BindingContext = question },
            IMultipleSelectionQuestionModel _ => new MultipleSelectionQuestionView { BindingContext = question },
            _ => null
        };
    }

    /// <summary>
    /// Models with no view are skipped, so the result can be shorter than the input while the rest
    /// keep their order.
    /// </summary>
    public static List<View> ToViews(this IEnumerable<IQuestionModel> questions)
    {
        return questions
            .Select(q => q.ToView())
            .Where(q => q != null)
            .OfType<View>() // Used to cast View? to View; we've already excluded nulls, so this should be safe
            .ToList();
    }
}
