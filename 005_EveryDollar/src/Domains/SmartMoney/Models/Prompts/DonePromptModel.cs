/*
 * Builds a done prompt that sets its type and hides progress.
 */
namespace EveryDollar.Domains.SmartMoney.Models.Prompts;

public class DonePromptModel : PromptModelBase
{
    public DonePromptModel() => Type = PromptType.Done;

    public override bool IsProgressShown => false;
}
