/*
 * Holds one unit's details, set once through internal init accessors, and drives its prompt flow
 * through the prompt sentiment repository. StartAsync fetches the first prompt for the unit's
 * module slug and slug. SubmitPromptAsync and GoBackAsync then send the current prompt and replace
 * it with the one returned. Every repository call uses CancellationToken.None, and each failure
 * throws while leaving Prompt unchanged.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.SmartMoney.Models.Prompts;
using EveryDollar.Domains.SmartMoney.Services;

namespace EveryDollar.Domains.SmartMoney.Models;

public class UnitModel : ObservableObject, IUnitModel
{
    private readonly IPromptSentimentRepository promptSentimentRepository;
    private readonly string id = string.Empty;
    private readonly string title = string.Empty;
    private readonly string moduleSlug = string.Empty;
    private readonly string slug = string.Empty;
    /// <summary>
    /// Defaults to an empty list, so IsComplete works when no takings are initialised.
    /// </summary>
    private readonly List<ITakingModel> takings = new();
    private readonly string description = string.Empty;
    private readonly TimeSpan timeEstimate;
    private readonly string startUri = string.Empty;
    private IPromptModel? prompt;
    private readonly string imageUri = string.Empty;

    public UnitModel(IPromptSentimentRepository promptSentimentRepository)
    {
        this.promptSentimentRepository = promptSentimentRepository;
    }

    public string Id
    {
        get => this.id;
        internal init => this.SetProperty(ref this.id, value);
    }

    public string Title
    {
        get => this.title;
        internal init => this.SetProperty(ref this.title, value);
    }

    public string ModuleSlug
    {
        get => this.moduleSlug;
        internal init => this.SetProperty(ref this.moduleSlug, value);
    }

    public string Slug
    {
        get => this.slug;
        internal init => this.SetProperty(ref this.slug, value);
    }

    public List<ITakingModel> Takings
    {
        get => this.takings;
        internal init => this.SetProperty(ref this.takings, value);
    }

    public string Description
    {
        get => this.description;
        internal init => this.SetProperty(ref this.description, value);
    }

    public TimeSpan TimeEstimate
    {
        get => this.timeEstimate;
        internal init => this.SetProperty(ref this.timeEstimate, value);
    }

    public string StartUri
    {
        get => this.startUri;
        internal init => this.SetProperty(ref this.startUri, value);
    }

    public IPromptModel? Prompt
    {
        get => this.prompt;
        private set => this.SetProperty(ref this.prompt, value);
    }

    /// <summary>
    /// Complete once any taking has finished: takings with finish times null and set give true, and
    /// no takings gives false. No change notice is raised for this property.
    /// </summary>
    public bool IsComplete => this.takings.Any(t => t.FinishedAt.HasValue);

    public string ImageUri
    {
        get => this.imageUri;
        internal init => this.SetProperty(ref this.imageUri, value);
    }

    public async Task GoBackAsync()
    {
        // Before a prompt is held, for example before StartAsync succeeds, this method and
        // SubmitPromptAsync return without calling the repository.
        if (this.prompt == null)
        {
            return;
        }

        var result = await this.promptSentimentRepository.GoBackAsync(this.prompt, CancellationToken.None);
        if (!result.IsSuccessful)
        {
            throw new Exception("Failed to go back to the previous prompt.");
        }

        // The returned prompt replaces the current one and raises the Prompt change notice through
        // SetProperty when it differs.
        this.Prompt = result.Data;
    }

    public async Task StartAsync()
    {
        var result = await this.promptSentimentRepository.StartUnitAsync(
            this.moduleSlug,
            this.slug,
            CancellationToken.None);

        if (!result.IsSuccessful)
        {
            throw new Exception("Failed to start unit.");
        }

        // Starting again replaces any prompt already held with the one the repository returns.
        this.Prompt = result.Data;
    }

    public async Task SubmitPromptAsync()
    {
        if (this.prompt == null)
        {
            return;
        }

        var result = await this.promptSentimentRepository.SubmitPromptAsync(this.prompt, CancellationToken.None);

        if (!result.IsSuccessful)
        {
            throw new Exception("Failed to submit prompt.");
        }

        this.Prompt = result.Data;
    }
}
