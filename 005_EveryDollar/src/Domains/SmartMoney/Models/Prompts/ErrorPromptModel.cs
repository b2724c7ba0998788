/*
 * Builds an error prompt that sets its type and hides progress.
 */
namespace EveryDollar.Domains.SmartMoney.Models.Prompts;

public class ErrorPromptModel : PromptModelBase
{
    public ErrorPromptModel() => Type = PromptType.Error;

    public override bool IsProgressShown => false;
}
