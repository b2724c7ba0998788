/*
 * Parses a "width:height" aspect ratio string into a number, with 0 standing for any string that
 * can't be used.
 */
using System;

namespace EveryDollar.Shared.CustomerEngagement.Extensions;

public static class StringExtensions
{
    public static double ToAspectRatio(this string aspectRatioString)
    {
        if (string.IsNullOrEmpty(aspectRatioString))
        {
            return 0;
        }

        var split = aspectRatioString.Split(':');
        if (split.Length != 2)
        {
            return 0;
        }

        // Both halves must parse and height must be nonzero, so "16:9" gives 16 / 9 ≈ 1.78, while
        // "16:0" or "a:9" fall through to 0.
        if (double.TryParse(split[0], out var width) && double.TryParse(split[1], out var height) && height != 0)
        {
            return width / height;
        }

        return 0;
    }
}
