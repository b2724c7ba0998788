/*
 * Text-typed prompt carrying an image string and a list of text content elements, both replaceable
 * only during initialization, and it shows progress.
 */
namespace EveryDollar.Domains.SmartMoney.Models.Prompts;

using EveryDollar.Domains.SmartMoney.Models.TextContent;

public class TextPromptModel : PromptModelBase, ITextPromptModel
{
    private readonly string image = string.Empty;
    /// <summary>
    /// Starts empty so readers get a list even when no elements are supplied.
    /// </summary>
    private readonly List<TextContentElement> textContentElements = new ();

    public TextPromptModel() => Type = PromptType.Text;
    
    public string Image
    {
        get => image;
        internal init => SetProperty(ref image, value);
    }
    
    public List<TextContentElement> TextContentElements
    {
        get => textContentElements;
        internal init => SetProperty(ref textContentElements, value);
    }

    public override bool IsProgressShown => true;
}
