/*
 * Declares the async call that fetches the current user's info under a correlation vector.
 */
using Microsoft.CorrelationVector;
using System.Threading;
using System.Threading.Tasks;

namespace Lorrivik.SelsaRa.User.Client.Clients
{
    public interface IUserClient
    {
        Task<UserServiceResult> GetUserInfoAsync(CorrelationVector correlationVector, CancellationToken cancellationToken);
    }
}
