/*
 * Phone-number question whose answer counts only when libphonenumber parses it and judges it
 * valid, using US as the default region. Earlier answers are restored from either a string or a
 * long. Setting PhoneNumber also refreshes IsAnswered.
 */
using Lorrivik.SelsaRa.MobileBff.Client.Contracts.PromptSentiment;
using PhoneNumbers;

namespace EveryDollar.Domains.SmartMoney.Models.Questions;

public class PhoneNumberQuestionModel : QuestionModelBase, IPhoneNumberQuestionModel
{
    private string? phoneNumber;

    public PhoneNumberQuestionModel(QuestionContract questionContract) 
        : base(questionContract)
    {
        PopulateWithPreviousTaking(questionContract);
    }

    public string? PhoneNumber
    {
        get => phoneNumber;
        set
        {
            if (SetProperty(ref phoneNumber, value))
                OnPropertyChanged(nameof(IsAnswered));
        }
    }

    /// <summary>
    /// Empty or unparseable text makes the question unanswered.
    /// </summary>
    public override bool IsAnswered => !string.IsNullOrEmpty(PhoneNumber) && IsValidPhoneNumber(PhoneNumber);

    private static bool IsValidPhoneNumber(string? value)
    {
        if (string.IsNullOrEmpty(value)) return false;
        var phoneNumberUtil = PhoneNumberUtil.GetInstance();

        try
        {
            // Without a leading country code the text is read as a US number; text that cannot be
            // parsed throws NumberParseException.
            var parsed = phoneNumberUtil.Parse(value, "US");
            return phoneNumberUtil.IsValidNumber(parsed);
        }
        catch (NumberParseException)
        {
            // Parse failures become false instead of propagating.
            return false;
        }
    }

    private void PopulateWithPreviousTaking(QuestionContract questionContract)
    {
        if (questionContract.MostRecentTakingValue is string phoneNumberString)
        {
            // Writes the field directly, so no change event is raised here.
            phoneNumber = phoneNumberString;
            return;
        }

        // Values that are neither string nor long leave PhoneNumber null.
        if (questionContract.MostRecentTakingValue is not long phoneNumberLong) return;
        
        // A long becomes its decimal digit string, which is then parsed as a US number.
        PhoneNumber = phoneNumberLong.ToString();
    }
}
