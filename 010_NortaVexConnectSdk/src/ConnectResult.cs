/*
 * Holds a connection outcome; IsSuccess reads only Status, never ErrorCode or Message.
 */
namespace NortaVex.Connect.Sdk;

public record ConnectResult
{
    public bool IsSuccess => Status == ConnectionStatus.Success;

    public ConnectionStatus Status { get; init; }

    public string? Message { get; init; }

    public int ErrorCode { get; init; }
}
