namespace EveryDollar.Common.Extensions;

public static class DisposeManyExtensions
{
    /// <summary>
    /// Disposes each item as it is enumerated and passes it on, so the caller can still remove it.
    /// </summary>
    public static IEnumerable<T> DisposeMany<T>(this IEnumerable<T> items) where T : IDisposable
    {
        foreach (var item in items)
        {
            item.Dispose();
            yield return item;
        }
    }
}
