namespace EveryDollar.Domains.SmartMoney.Exceptions;

/// <summary>
/// Exception with only the default constructor, so it carries no custom message.
/// </summary>
public class MissingPromptQuestionTypeException : Exception
{
}
