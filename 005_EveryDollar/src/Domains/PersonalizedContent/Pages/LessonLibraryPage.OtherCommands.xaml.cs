/*
 * Handles taps on the lesson library page. A unit tap records the unit's id and a navigation step
 * in shared app constants, logs a click metric labelled by completion, and opens the unit page.
 * The two expander taps toggle a section open or closed and swap the colours of its toggle
 * control.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Common;
using EveryDollar.Domains.PersonalizedContent.Models;
using EveryDollar.Domains.PersonalizedContent.ViewModels;
using EveryDollar.Mobile.Common;
using Lorrivik.MobileServices.UiLoggingFramework;
namespace EveryDollar.Domains.PersonalizedContent.Pages
{
    public partial class LessonLibraryPage : ContentPage
    {
        [RelayCommand]
        private Task OnGoToUnitTappedAsync(LessonLibraryRecord record)
        {
            // The unit id goes into shared app state before the page is shown.
            AppConstants.CourseUnitId = record.Id;

            var page = AppServiceProvider.GetService<Domains.SmartMoney.Pages.Guides.UnitPage>();

            // The completion flag picks both the step counter value (1 or 2) and the metric label.
            if (record.IsCompleted)
            {
                AppConstants.NavigationStepCounter = 1;
                LessonUnitClickMetrics(record.Title, AppConstants.CourseTitle, "Completed");
            }
            else
            {
                AppConstants.NavigationStepCounter = 2;
                LessonUnitClickMetrics(record.Title, AppConstants.CourseTitle, "Incomplete");
            }

            Application.Current.ToPage(page);

            return Task.CompletedTask;
        }

        [RelayCommand]
        private Task OnIncomepleteToggleExapanderTappedAsync()
        {
            // The colours are read from the state before the toggle. An expanded section, which is
            // about to collapse, gets dark text on white; a collapsed one gets white on dark.
            var textColor = IncompleteExpander.IsExpanded ? Color.FromArgb("#123d47") : Color.FromArgb("#FFFFFF");
            var bgColor = IncompleteExpander.IsExpanded ? Color.FromArgb("#FFFFFF") : Color.FromArgb("#123d47");
            IncompleteExpander.IsExpanded = !IncompleteExpander.IsExpanded;
            IncompleteExpandMore.TextColor = textColor;
            IncompleteExpandMore.BackgroundColor = bgColor;

            return Task.CompletedTask;
        }

        [RelayCommand]
        private Task OnCompleteToggleExapanderTappedAsync()
        {
            // This mirrors the incomplete handler, applied to the completed section.
            var textColor = CompletedExpander.IsExpanded ? Color.FromArgb("#123d47") : Color.FromArgb("#FFFFFF");
            var bgColor = CompletedExpander.IsExpanded ? Color.FromArgb("#FFFFFF") : Color.FromArgb("#123d47");
            CompletedExpander.IsExpanded = !CompletedExpander.IsExpanded;
            CompletedExpandMore.TextColor = textColor;
            CompletedExpandMore.BackgroundColor = bgColor;

            return Task.CompletedTask;
        }
    }
}
