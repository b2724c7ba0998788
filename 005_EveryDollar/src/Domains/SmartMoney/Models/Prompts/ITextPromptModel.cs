/*
 * Extends the base prompt model with an optional image string and a list of text content elements.
 */
using EveryDollar.Domains.SmartMoney.Models.TextContent;
using System.ComponentModel;

namespace EveryDollar.Domains.SmartMoney.Models.Prompts;

public interface ITextPromptModel : IPromptModel, INotifyPropertyChanged, INotifyDataErrorInfo
{
	string? Image { get; }
    List<TextContentElement> TextContentElements { get; }
}
