/*
 * Builds a MAUI DataTemplate whose factory creates a new TElement each time the template is
 * instantiated.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace EveryDollar.Shared.Extensions;

public static class DataTemplateExt
{
    public static DataTemplate Create<TElement>() where TElement : IElement, new()
    {
        return new DataTemplate(CreateT);

        static object CreateT() => new TElement();
    }
}
