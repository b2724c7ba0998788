// Stand-in for Maui.ContentButton's handler registration (not served): a ContentButton is drawn
// by MAUI's own Border handler.
using Microsoft.Maui.Handlers;

namespace MauiContentButton;

public class ContentButtonHandler : BorderHandler
{
}

public static class ContentButtonAppBuilderExtensions
{
    public static MauiAppBuilder AddMauiContentButtonHandler(this MauiAppBuilder builder) =>
        builder.ConfigureMauiHandlers(handlers => handlers.AddHandler<ContentButton, ContentButtonHandler>());
}
