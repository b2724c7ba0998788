/*
 * Maps the deserialized wire-format snowball to the public Contracts.Snowball.
 */
using Elsavan.FinancialWellness.DebtSnowball.Client.RemoteContracts;

namespace Elsavan.FinancialWellness.DebtSnowball.Client
{
    internal static class RemoteContractExtensions
    {
        public static Contracts.Snowball ToSnowball(this RemoteSnowball remoteSnowball) {
            // A missing debt_payoff_parameters object yields a zero budget rather than null
            // parameters, and debts are passed through as the same array from the embedded
            // section, or null when it is absent.
            return new Contracts.Snowball {
                Id = remoteSnowball.Id,
                UserId = remoteSnowball.UserId,
                CreateDate = remoteSnowball.CreateDate,
                UpdatedDate = remoteSnowball.UpdatedDate,
                LastActivityDate = remoteSnowball.LastActivityDate,
                DebtPayoff = new Contracts.Snowball.PayoffParameters {
                    PayoffBudget = remoteSnowball.DebtPayoff?.PayoffBudget ?? decimal.Zero,
                },
                Debts = remoteSnowball.Embedded?.Debts
            };
        }
    }
}
