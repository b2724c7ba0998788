/*
 * Builds a celebration prompt that sets its type and always shows progress.
 */
namespace EveryDollar.Domains.SmartMoney.Models.Prompts;

public class CelebrationPromptModel : PromptModelBase, ICelebrationPromptModel
{
    public CelebrationPromptModel() => Type = PromptType.Celebration;

    public override bool IsProgressShown => true;
}
