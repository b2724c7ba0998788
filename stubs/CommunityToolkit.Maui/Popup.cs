// Stand-in for CommunityToolkit.Maui's Popup (not served): ShowPopupAsync shows the popup's
// Content on a modal page of the popup's Color; Close raises Closed, takes the page away (as a
// phone's dialog closes: its handlers run before the page under it appears again) and completes
// ShowPopupAsync with the result.
namespace CommunityToolkit.Maui.Core
{
    public class PopupClosedEventArgs : EventArgs
    {
        public PopupClosedEventArgs(object? result, bool wasDismissedByTappingOutsideOfPopup)
        {
            Result = result;
            WasDismissedByTappingOutsideOfPopup = wasDismissedByTappingOutsideOfPopup;
        }

        public object? Result { get; }

        public bool WasDismissedByTappingOutsideOfPopup { get; }
    }
}

namespace CommunityToolkit.Maui.Views
{
    using CommunityToolkit.Maui.Core;

    [ContentProperty(nameof(Content))]
    public class Popup : Element
    {
        public static readonly BindableProperty ContentProperty =
            BindableProperty.Create(nameof(Content), typeof(View), typeof(Popup),
                propertyChanged: (b, _, n) => { if (n is View view) view.Parent = (Element)b; });

        public static readonly BindableProperty ColorProperty =
            BindableProperty.Create(nameof(Color), typeof(Color), typeof(Popup), Colors.White);

        public static readonly BindableProperty SizeProperty =
            BindableProperty.Create(nameof(Size), typeof(Size), typeof(Popup), default(Size));

        /// <summary>
        /// This value is stored but never read. The modal page has no outside area to tap, so
        /// Closed reports false for WasDismissedByTappingOutsideOfPopup, whereas the toolkit closes
        /// on an outside tap when this is true.
        /// </summary>
        public static readonly BindableProperty CanBeDismissedByTappingOutsideOfPopupProperty =
            BindableProperty.Create(nameof(CanBeDismissedByTappingOutsideOfPopup), typeof(bool), typeof(Popup), true);

        private TaskCompletionSource<object?> result = new();
        private Page? owner;

        public event EventHandler<PopupClosedEventArgs>? Closed;

        public View? Content
        {
            get => (View?)GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }

        public Color Color
        {
            get => (Color)GetValue(ColorProperty);
            set => SetValue(ColorProperty, value);
        }

        public Size Size
        {
            get => (Size)GetValue(SizeProperty);
            set => SetValue(SizeProperty, value);
        }

        public bool CanBeDismissedByTappingOutsideOfPopup
        {
            get => (bool)GetValue(CanBeDismissedByTappingOutsideOfPopupProperty);
            set => SetValue(CanBeDismissedByTappingOutsideOfPopupProperty, value);
        }

        public async void Close(object? result = null) => await CloseAsync(result);

        public async Task CloseAsync(object? result = null)
        {
            Closed?.Invoke(this, new PopupClosedEventArgs(result, false));
            if (owner is { } page)
            {
                owner = null;
                await page.Navigation.PopModalAsync(false);
            }

            this.result.TrySetResult(result);
        }

        internal async Task<object?> ShowAsync(Page page)
        {
            result = new TaskCompletionSource<object?>();
            // The popup is shown as a whole modal page with Color as its background, not as a
            // floating dialog. A zero Size dimension gives -1, which leaves that dimension unset.
            var host = new ContentPage
            {
                BackgroundColor = Color,
                Content = Content,
                WidthRequest = Size.Width > 0 ? Size.Width : -1,
                HeightRequest = Size.Height > 0 ? Size.Height : -1,
            };
            owner = page;
            await page.Navigation.PushModalAsync(host, false);
            return await result.Task;
        }
    }
}

namespace CommunityToolkit.Maui.Views
{
    public static class PopupExtensions
    {
        /// <summary>Shows the popup over the page and returns the result it is closed with.</summary>
        public static Task<object?> ShowPopupAsync(this Page page, Popup popup) => popup.ShowAsync(page);
    }
}
