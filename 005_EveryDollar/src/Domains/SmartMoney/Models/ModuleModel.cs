/*
 * Observable view of one module: its text, images, start and finish times, progress counts and
 * units. A caller sets Slug and then calls LoadAsync, which fetches the module by that slug and
 * copies each field onto the properties so listeners see every change. Progress and IsComplete are
 * computed, so the setters of FinishedAt, ProgressCurrent and ProgressTotal raise their
 * notifications by hand.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.SmartMoney.Services;

namespace EveryDollar.Domains.SmartMoney.Models;

public class ModuleModel : ObservableObject, IModuleModel
{
    private readonly IPromptSentimentRepository promptSentimentRepository;
    private DateTime? startedAt;
    private DateTime? finishedAt;
    private int progressCurrent;
    private int progressTotal;
    private string title = string.Empty;
    private List<IUnitModel> units = [];
    private string slug = string.Empty;
    private string description = string.Empty;
    private string previewDescription = string.Empty;
    private string imageUri = string.Empty;
    private string previewImageUri = string.Empty;
    private string background = string.Empty;


    public ModuleModel(IPromptSentimentRepository promptSentimentRepository)
    {
        this.promptSentimentRepository = promptSentimentRepository;
    }

    public string Slug
    {
        get => slug;
        internal set => SetProperty(ref slug, value);
    }

    public string Title
    {
        get => title;
        internal set => SetProperty(ref title, value);
    }

    public string Description
    {
        get => description;
        internal set => SetProperty(ref description, value);
    }

    public string PreviewDescription
    {
        get => previewDescription;
        internal set => SetProperty(ref previewDescription, value);
    }

    public string ImageUri
    {
        get => imageUri;
        internal set => SetProperty(ref imageUri, value);
    }

    public string PreviewImageUri
    {
        get => previewImageUri;
        internal set => SetProperty(ref previewImageUri, value);
    }

    public string Background
    {
        get => background;
        internal set => SetProperty(ref background, value);
    }

    public DateTime? StartedAt
    {
        get => startedAt;
        internal set => SetProperty(ref startedAt, value);
    }

    public DateTime? FinishedAt
    {
        get => finishedAt;
        internal set
        {
            // SetProperty returns true only when the value changed, so the computed IsComplete and
            // Progress are re-announced only then.
            if (SetProperty(ref finishedAt, value))
            {
                OnPropertyChanged(nameof(IsComplete));
                OnPropertyChanged(nameof(Progress));
            }
        }
    }

    public bool IsComplete => FinishedAt.HasValue;

    public int ProgressCurrent
    {
        get => progressCurrent;
        internal set
        {
            if (SetProperty(ref progressCurrent, value))
            {
                OnPropertyChanged(nameof(Progress));
            }
        }
    }

    public int ProgressTotal
    {
        get => progressTotal;
        internal set
        {
            if (SetProperty(ref progressTotal, value))
            {
                OnPropertyChanged(nameof(Progress));
            }
        }
    }

    /// <summary>
    /// A finished module reads as 1.0 whatever its counts; otherwise the ratio is used, and a zero
    /// total gives 0.0 rather than dividing by zero. Example: 3 of 4 gives 0.75, and the same
    /// counts with FinishedAt set give 1.0.
    /// </summary>
    public double Progress => IsComplete ? 1.0 : ProgressTotal == 0 ? 0.0 : (double)ProgressCurrent / ProgressTotal;

    public List<IUnitModel> Units
    {
        get => units;
        internal set => SetProperty(ref units, value);
    }

    public async Task LoadAsync()
    {
        // Reads the backing field, so Slug must be set before this call; an empty slug is sent as
        // is. CancellationToken.None means the request cannot be cancelled.
        var moduleResult = await promptSentimentRepository.GetModuleAsync(slug, CancellationToken.None);
        if (!moduleResult.IsSuccessful)
        {
            // On failure a plain Exception is thrown and every property keeps its previous value.
            throw new Exception("Failed to load module.");
        }

        Title = moduleResult.Data!.Title;
        // Slug is overwritten with the value returned by the repository.
        Slug = moduleResult.Data.Slug;
        Description = moduleResult.Data.Description;
        PreviewDescription = moduleResult.Data.PreviewDescription;
        ImageUri = moduleResult.Data.ImageUri;
        PreviewImageUri = moduleResult.Data.PreviewImageUri;
        Background = moduleResult.Data.Background;
        StartedAt = moduleResult.Data.StartedAt;
        FinishedAt = moduleResult.Data.FinishedAt;
        ProgressCurrent = moduleResult.Data.ProgressCurrent;
        ProgressTotal = moduleResult.Data.ProgressTotal;
        Units = moduleResult.Data.Units;
    }
}
