/*
 * Lets callers set the status bar color and toggle full-screen mode.
 */
using Microsoft.Maui.Graphics;

namespace EveryDollar.Shared.Services;

public interface IStatusBarService
{
    void SetStatusBarColor(Color color);
    void SetStatusBarFullScreen(bool isFullScreen);
}
