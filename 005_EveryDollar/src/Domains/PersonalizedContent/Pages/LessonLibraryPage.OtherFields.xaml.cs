/*
 * Declares the page's constructor and state: three observable collections of lesson records, and
 * two services that are looked up from a shared resolver when the page is created.
 */
using System.Collections.ObjectModel;
using EveryDollar.Domains.PersonalizedContent.Models;
using EveryDollar.Domains.PersonalizedContent.Services;

namespace EveryDollar.Domains.PersonalizedContent.Pages;

public partial class LessonLibraryPage : ContentPage
{
    #region - Constructors -

    public LessonLibraryPage()
    {
        // Builds the XAML-defined UI; the service lookups in the field initializers have already
        // run by this point.
        InitializeComponent();
    }
    #endregion

    #region   Variables

    /// <summary>
    /// Each collection starts null until it is assigned.
    /// </summary>
    private ObservableCollection<LessonLibraryRecord> _lessonLibrary;
    private ObservableCollection<LessonLibraryRecord> _completedLessons;
    private ObservableCollection<LessonLibraryRecord> _incompleteLessons;
    private readonly ILessonLibraryService _lessonLibraryService = EnvironmentService.Instance.Resolver.Resolve<ILessonLibraryService>();
    private readonly ILogService _logService = EnvironmentService.Instance.Resolver.Resolve<ILogService>();

    #endregion
}
