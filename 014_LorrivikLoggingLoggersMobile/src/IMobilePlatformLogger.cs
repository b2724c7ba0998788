/*
 * Declares the platform sink that receives named events with string parameters, exceptions and the
 * current user id.
 */
using System;
using System.Collections.Generic;

namespace Lorrivik.Logging.Loggers.Mobile;

public interface IMobilePlatformLogger
{
    public void LogEvent(string eventId, IDictionary<string, string> parameters);
    public void LogException(Exception exception);
    public void SetUserId(string userId);
}
