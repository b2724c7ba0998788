/*
 * Fetches the signed-in user's data from the mobile BFF client and maps it into a UserRecord,
 * wrapped in a RepositoryResult that carries the response status code.
 */
using EveryDollar.Shared.User.Models;
using Microsoft.CorrelationVector;
using Lorrivik.SelsaRa.MobileBff.Client;
using System.Threading.Tasks;
using EveryDollar.Common;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Shared.User.Services
{
    public class UserRepository : IUserRepository
    {
        private IBffClient bffClient;

        public UserRepository(IBffClient bffClient)
        {
            this.bffClient = bffClient;
        }

        public async Task<RepositoryResult<UserRecord>> GetUserInfoAsync(CancellationToken cancellationToken)
        {
            // A fresh correlation vector is made for every call, so each request gets its own.
            var correlationVector = new CorrelationVector();
            var userDataResult = await this.bffClient.GetUserDataAsync(correlationVector, cancellationToken);
            if (!userDataResult.IsSuccessful)
            {
                // Failures return the status code and error without mapping, so no UserRecord is
                // built.
                return RepositoryResult<UserRecord>.Failure(userDataResult.StatusCode, userDataResult.Error);
            }

            return new RepositoryResult<UserRecord>(userDataResult.StatusCode, ToUserRecord(userDataResult.Data));
        }

        /// <summary>
        /// Copies fields one to one, except that the contract's UserId becomes Axid.
        /// </summary>
        private static UserRecord ToUserRecord(Lorrivik.SelsaRa.MobileBff.Client.Contracts.User.UserContract userContract)
        {
            return new UserRecord
            {
                Email = userContract.Email,
                FirstName = userContract.FirstName,
                LastName = userContract.LastName,
                Axid = userContract.UserId,
                IsEmailVerified = userContract.IsEmailVerified,
                IsPremium = userContract.IsPremium,
                IsSmartDollar = userContract.IsSmartDollar
            };
        }
    }
}
