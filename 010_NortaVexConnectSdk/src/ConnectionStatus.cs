/*
 * Success is zero, so a result with no Status set reads as success.
 */
namespace NortaVex.Connect.Sdk;

public enum ConnectionStatus
{
    Unknown = -1,
    Success = 0,
    Error = 1,
    Cancelled = 2
}
