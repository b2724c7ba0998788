namespace SelsaRa.Common.Extensions;

public static class ListExtensions
{
    /// <summary>
    ///     This will provide us the index of the target element or, in the event the element
    ///     isn't found, it provides us with an initial start point for the next logical date
    ///     based on the reverseOrder flag being passed in. If that flag is excluded, it is assumed
    ///     to be an ascending list of dates.
    /// </summary>
    public static int BinarySearchIndex<T>(
        this IList<T> source,
        DateTime targetDate,
        Func<T, DateTime> getDate,
        bool reverseOrder = false
    )
    {
        // If the date is not found, the result is the insertion point, which ranges from 0 to
        // Count. For ascending dates 1,3,5 and a target of 4, it returns 2.
        var first = 0;
        var last = source.Count - 1;

        while (first <= last)
        {
            var mid = first + (last - first) / 2;
            var anotherDate = getDate(source[mid]);

            if (anotherDate == targetDate) return mid;

            // A descending list flips the comparison so the search moves right past newer dates.
            // Duplicate dates can return any matching index.
            if ((anotherDate > targetDate && reverseOrder)
                || (anotherDate < targetDate && !reverseOrder))
                first = mid + 1;
            else
                last = mid - 1;
        }

        return first;
    }
}
