/*
 * Enumerates the prompt kinds a prompt model can report as its Type.
 */
namespace EveryDollar.Domains.SmartMoney.Models.Prompts;

public enum PromptType
{
	Celebration,

	Done,

	Error,

	PhoneOptIn,

	Question,

	Text,

	Title,

	Video
}
