/*
 * Title-typed prompt carrying an image and an optional time estimate; progress is hidden on this
 * prompt.
 */
using ImageSource = Microsoft.Maui.Controls.ImageSource;

namespace EveryDollar.Domains.SmartMoney.Models.Prompts;

public class TitlePromptModel : PromptModelBase, ITitlePromptModel
{
    private readonly TimeSpan? timeEstimate;
    /// <summary>
    /// The empty string is turned into an ImageSource through its implicit conversion from string.
    /// </summary>
    private readonly ImageSource image = string.Empty;

    public TitlePromptModel() => Type = PromptType.Title;

    public ImageSource Image
    {
        get => image;
        internal init => SetProperty(ref image, value);
    }

    /// <summary>
    /// Null means no estimate was supplied.
    /// </summary>
    public TimeSpan? TimeEstimate
    {
        get => timeEstimate;
        internal init => SetProperty(ref timeEstimate, value);
    }

    public override bool IsProgressShown => false;
}
