using EveryDollar.Clients.Outage;
using EveryDollar.Configuration;

namespace EveryDollar.Shared.Outage;

public class OutageService : IOutageService
{
    private readonly IOutageStatusHttpClient _outageClient;

    public OutageService(IOutageStatusHttpClient httpClient)
    {
        _outageClient = httpClient;
    }

    /// <summary>
    /// The outage document is fetched as JSON and read into the status the loading flow checks.
    /// </summary>
    public async Task<OutageStatus> GetOutageStatus()
    {
        var outageStatusJson = await _outageClient.GetOutageStatusAsync();

        return OutageStatusParser.Parse(outageStatusJson);
    }
}
