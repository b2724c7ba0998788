namespace Lorrivik.Common.ApiClient.Core.Pipeline;


/// <summary>
/// Provides a Callback to get the JWT Token for authenticating HTTP Requests
/// </summary>
/// <returns>A JWT token</returns>
public delegate string JwtTokenProvider();
