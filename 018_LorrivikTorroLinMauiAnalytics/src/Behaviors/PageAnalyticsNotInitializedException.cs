/*
 * Exception whose message names the full type of a page lacking a screen or screen name.
 */
using Microsoft.Maui.Controls;

namespace Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors;

public class PageAnalyticsNotInitializedException : Exception
{
    public PageAnalyticsNotInitializedException(Page page) : base($"Screen/Screen Name not set on {page.GetType().FullName}")
    {
    }
}
