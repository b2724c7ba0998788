/*
 * Wraps three BFF client calls and turns each BFF result into a RepositoryResult. A success
 * carries the status code and data. A failure carries an explicit false flag, the status code and
 * the error. The class holds only the injected client and no other state, so its methods can be
 * called in any order and need no setup.
 */
using Lorrivik.Logging.Loggers.Mobile;
using EveryDollar.Common;
using Microsoft.CorrelationVector;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Lorrivik.SelsaRa.MobileBff.Client;
using Lorrivik.SelsaRa.MobileBff.Client.Contracts.PromptSentiment;

namespace EveryDollar.Domains.PersonalizedContent.Services
{
    public class PersonalizedContentRepository : IPersonalizedContentRepository
    {
        private readonly IBffClient bffClient;

        public PersonalizedContentRepository(IBffClient bffClient)
        {
            this.bffClient = bffClient;
        }

        public async Task<RepositoryResult<ModuleContract>> GetPersonalizedModuleAsync(CancellationToken cancellationToken)
        {
            // A new CorrelationVector is created for each request, so no vector is carried over
            // between calls or methods.
            var bffResult = await this.bffClient.GetPersonalizedModuleAsync(new CorrelationVector(), cancellationToken);

            // The two RepositoryResult overloads tell the outcomes apart. The success form takes
            // status and data, and the failure form takes false, status and error instead of data.
            return bffResult.IsSuccessful
                ? new RepositoryResult<ModuleContract>(bffResult.StatusCode, bffResult.Data)
                : new RepositoryResult<ModuleContract>(false, bffResult.StatusCode, bffResult.Error);
        }

        public async Task<RepositoryResult<List<UnitContract>>> GetPersonalizedUnitsAsync(
            CancellationToken cancellationToken)
        {
            var bffResult = await this.bffClient.GetPersonalizedUnitsAsync(new CorrelationVector(), cancellationToken);

            return bffResult.IsSuccessful
                ? new RepositoryResult<List<UnitContract>>(bffResult.StatusCode, bffResult.Data)
                : new RepositoryResult<List<UnitContract>>(false, bffResult.StatusCode, bffResult.Error);
        }

        /// <summary>
        /// This follows the same mapping as the personalized units call and differs only in the BFF
        /// endpoint it invokes.
        /// </summary>
        public async Task<RepositoryResult<List<UnitContract>>> GetUnifiedPlaylistUnitsAsync(
            CancellationToken cancellationToken)
        {
            var bffResult =
                await this.bffClient.GetUnifiedPlaylistUnitsAsync(new CorrelationVector(), cancellationToken);

            return bffResult.IsSuccessful
                ? new RepositoryResult<List<UnitContract>>(bffResult.StatusCode, bffResult.Data)
                : new RepositoryResult<List<UnitContract>>(false, bffResult.StatusCode, bffResult.Error);
        }
    }
}
