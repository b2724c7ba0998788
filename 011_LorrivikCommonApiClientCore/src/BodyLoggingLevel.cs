using System;

namespace Lorrivik.Common.ApiClient.Core
{
    /// <summary>
    /// Which bodies <see cref="Pipeline.RequestResponseLoggingHandler"/> writes to the log.
    /// </summary>
    [Flags]
    public enum BodyLoggingLevel
    {
        Disabled = 0,
        RequestBody = 1,
        ResponseBody = 2,
        Default = Disabled,
    }
}
