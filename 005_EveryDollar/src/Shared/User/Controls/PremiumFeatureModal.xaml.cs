/*
 * Holds the text and image links shown by the PremiumFeatureModal control as six nullable string
 * properties, each backed by its own field. Every setter stores the value and then calls
 * OnPropertyChanged, so bindings on these properties pick up each new value.
 */
using Lorrivik.LorrivikPlus.Maui.Analytics;
using Lorrivik.LorrivikPlus.Maui.Analytics.Events;

namespace EveryDollar.Shared.User.Controls;

public partial class PremiumFeatureModal
{
    /// <summary>
    /// All six backing fields start as null until a setter runs, so bound views see null before
    /// anything is assigned.
    /// </summary>
    private string? _backgroundImageUrl;
    private string? _featureImageUrl;
    private string? _headline;
    private string? _bodyCopy;
    private string? _primaryButtonText;
    private string? _primaryButtonUrl;

    public PremiumFeatureModal()
    {
        InitializeComponent();
    }

    public string? BackgroundImageUrl
    {
        get => _backgroundImageUrl;
        // The notification fires on every assignment, including one that sets the same value
        // again.
        set
        {
            _backgroundImageUrl = value;
            OnPropertyChanged();
        }
    }

    public string? FeatureImageUrl
    {
        get => _featureImageUrl;
        set
        {
            _featureImageUrl = value;
            OnPropertyChanged();
        }
    }

    public string? Headline
    {
        get => _headline;
        set
        {
            _headline = value;
            OnPropertyChanged();
        }
    }

    public string? BodyCopy
    {
        get => _bodyCopy;
        set
        {
            _bodyCopy = value;
            OnPropertyChanged();
        }
    }

    public string? PrimaryButtonText
    {
        get => _primaryButtonText;
        set
        {
            _primaryButtonText = value;
            OnPropertyChanged();
        }
    }

    public string? PrimaryButtonUrl
    {
        get => _primaryButtonUrl;
        set
        {
            _primaryButtonUrl = value;
            OnPropertyChanged();
        }
    }
}
