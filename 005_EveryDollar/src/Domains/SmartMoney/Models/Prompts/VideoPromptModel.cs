/*
 * Video-typed prompt with asset list and video URI; unlike other prompts these use internal set,
 * so they can change after construction.
 */
namespace EveryDollar.Domains.SmartMoney.Models.Prompts;

public class VideoPromptModel : PromptModelBase, IVideoPromptModel
{
    private List<AssetModel> assets = new();
    private string videoUri = string.Empty;

    public VideoPromptModel() => Type = PromptType.Video;
    
    public List<AssetModel> Assets
    {
        get => assets;
        internal set => SetProperty(ref assets, value);
    }

    public string VideoUri
    {
        get => videoUri;
        internal set => SetProperty(ref videoUri, value);
    }

    /// <summary>
    /// Both the back button and progress are hidden, regardless of CurrentProgress.
    /// </summary>
    public override bool IsBackButtonShown => false;
    public override bool IsProgressShown => false;
}
