using Microsoft.Maui.Controls;

namespace EveryDollar.Domains.PersonalizedContent.Pages
{
    public partial class LessonLibraryPage : ContentPage
    {
    }
}
