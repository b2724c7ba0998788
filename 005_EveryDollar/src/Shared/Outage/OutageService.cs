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
    /// The same XML response is fetched once and parsed twice, once for the summary status and once
    /// for the details.
    /// </summary>
    public async Task<OutageStatus> GetOutageStatus()
    {
        var outageStatusXml = await _outageClient.GetOutageStatus();

        var highLevelStatus = OutageStatusParser.ParseHighLevelStatus(outageStatusXml);

        var detailStatus = OutageStatusParser.ParseDetailStatus(outageStatusXml);
        
        return new OutageStatus
        {
            HighLevelStatus = highLevelStatus,
            DetailStatus = detailStatus
        };
    }
}
