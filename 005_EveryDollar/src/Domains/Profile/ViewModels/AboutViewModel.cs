/*
 * Builds the version label once at construction, for example "Version 1.2 (45)".
 */
namespace EveryDollar.Domains.Profile.ViewModels;

public class AboutViewModel
{
    public string AppInformationLabel { get; }

    public AboutViewModel(string currentVersion, string currentBuild)
    {
        AppInformationLabel = $"Version {currentVersion} ({currentBuild})";
    }
}
