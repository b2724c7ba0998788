/*
 * Shortens MAUI alert calls. One overload takes a title and message and shows a fixed OK button;
 * the others take their text from an AlertMessage's Title and Detail.
 */
using Microsoft.Maui.Controls;
using EveryDollar.Shared.ErrorHandling;

namespace EveryDollar.Shared.Extensions
{
    public static class PageExtensions
    {
        private const string OkMessage = "OK";

        public static Task DisplayAlert(this Page page, string title, string message)
        {
            return page.DisplayAlert(title, message, OkMessage);
        }

        public static Task DisplayAlert(this Page page, AlertMessage message, string cancel = OkMessage) =>
            page.DisplayAlert(message.Title, message.Detail, cancel);

        /// <summary>
        /// MAUI returns true when the user presses the accept button and false when they press
        /// cancel.
        /// </summary>
        public static Task<bool> DisplayAlert(this Page page, AlertMessage message, string accept, string cancel) =>
            page.DisplayAlert(message.Title, message.Detail, accept, cancel);
    }
}
