/*
 * ContentButtonHandler subclass that adds nothing and inherits all its behaviour unchanged.
 */
using Microsoft.Maui.Platform;
using MauiContentButton;

namespace EveryDollar.Shared.Handlers
{
    public class LorrivikButtonHandler : ContentButtonHandler
    {
    }
}
