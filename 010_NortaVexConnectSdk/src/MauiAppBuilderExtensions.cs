/*
 * Registers the connect service with MAUI dependency injection and returns the builder for
 * chaining.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Hosting;

namespace NortaVex.Connect.Sdk;

public static class MauiAppBuilderExtensions
{
    public static MauiAppBuilder UseNortaVexConnect(this MauiAppBuilder builder)
    {
        // All callers share one instance, so a newer launch replaces any pending result.
        builder.Services.AddSingleton<INortaVexConnect, NortaVexConnect>();
        return builder;
    }
}
