namespace EveryDollar.Domains.SmartMoney.Exceptions;

/// <summary>
/// Exception whose single constructor requires a message and forwards it to Exception.
/// </summary>
public class MissingQuestionContractMappingException : Exception
{
    public MissingQuestionContractMappingException(string message) : base(message) { }
}
