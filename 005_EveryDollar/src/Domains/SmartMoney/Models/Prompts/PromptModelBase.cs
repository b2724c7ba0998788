/*
 * Base for every prompt model, holding identity, slugs, title, body and progress values that are
 * set only during object initialization. Each init accessor goes through
 * ObservableValidator.SetProperty, so assigning a different value raises PropertyChanged.
 * Subclasses set Type in their constructors and decide IsProgressShown; the back-button rule comes
 * from CurrentProgress.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace EveryDollar.Domains.SmartMoney.Models.Prompts;

public abstract class PromptModelBase : ObservableValidator, IPromptModel
{
    private readonly string id = string.Empty;
    private readonly string unitTakingExternalId = string.Empty;
    /// <summary>
    /// Stays Error unless a subclass constructor or an initializer assigns Type.
    /// </summary>
    private readonly PromptType type = PromptType.Error;
    private readonly string title = string.Empty;
    private readonly string body = string.Empty;
    private readonly string slug = string.Empty;
    private readonly string moduleSlug = string.Empty;
    private readonly string unitSlug = string.Empty;
    private readonly int currentProgress;
    private readonly int totalProgress;
    private readonly bool complete;

    public string Id
    {
        get => id;
        internal init => SetProperty(ref id, value);
    }

    public string UnitTakingExternalId
    {
        get => unitTakingExternalId;
        internal init => SetProperty(ref unitTakingExternalId, value);
    }

    public PromptType Type
    {
        get => type;
        internal init => SetProperty(ref type, value);
    }

    public string Title
    {
        get => title;
        internal init => SetProperty(ref title, value);
    }

    public string Body
    {
        get => body;
        internal init => SetProperty(ref body, value);
    }

    public string Slug
    {
        get => slug;
        internal init => SetProperty(ref slug, value);
    }

    public string ModuleSlug
    {
        get => moduleSlug;
        internal init => SetProperty(ref moduleSlug, value);
    }

    public string UnitSlug
    {
        get => unitSlug;
        internal init => SetProperty(ref unitSlug, value);
    }

    /// <summary>
    /// The back button appears only after the first step: CurrentProgress 2 gives true, while 1 or
    /// 0 gives false. Subclasses may override this.
    /// </summary>
    public virtual bool IsBackButtonShown => currentProgress > 1;

    public int CurrentProgress
    {
        get => currentProgress;
        internal init => SetProperty(ref currentProgress, value);
    }
    
    public int TotalProgress
    {
        get => totalProgress;
        internal init => SetProperty(ref totalProgress, value);
    }
    public bool Complete
    {
        get => complete;
        internal init => SetProperty(ref complete, value);
    }

    /// <summary>
    /// Each concrete prompt states whether its progress indicator is visible.
    /// </summary>
    public abstract bool IsProgressShown { get; }
}
