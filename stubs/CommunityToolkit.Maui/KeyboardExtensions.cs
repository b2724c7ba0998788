// Stand-in for CommunityToolkit.Maui's keyboard extensions (not served): focusing the entry is
// what brings up the soft keyboard, unfocusing it puts the keyboard away.
namespace CommunityToolkit.Maui.Core.Platform;

public static class KeyboardExtensions
{
    public static Task<bool> ShowKeyboardAsync(this ITextInput targetView, CancellationToken token = default) =>
        Task.FromResult(targetView is VisualElement element && element.Focus());

    public static Task<bool> HideKeyboardAsync(this ITextInput targetView, CancellationToken token = default)
    {
        if (targetView is VisualElement element)
        {
            element.Unfocus();
        }

        return Task.FromResult(true);
    }
}
