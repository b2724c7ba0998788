/*
 * Holds the image URL, image aspect ratio and call-to-action URL for one in-app task; both strings
 * default to empty.
 */
namespace EveryDollar.Shared.CustomerEngagement.Models;

public class InAppTask
{
    public string ImageUrl { get; init; } = string.Empty;

    public double ImageAspectRatio { get; init; }
    
    public string CtaUrl { get; init; } = string.Empty;
}
