/*
 * Copies an enrollment contract into the app's enrollment model: the contract's Status becomes
 * IsOptedIn and OptedInAt becomes OptedInDate.
 */
using EveryDollar.Domains.SmartMoney.Models;
using Lorrivik.SelsaRa.MobileBff.Client.Contracts.PromptSentiment;

namespace EveryDollar.Domains.SmartMoney.Extensions;

public static class SmartMoneyEnrollmentExtensions
{
    public static SmartMoneyEnrollment ToModel(this SmartMoneyEnrollmentContract contract)
    {
        return new SmartMoneyEnrollment
        {
            IsOptedIn = contract.Status,
            OptedInDate = contract.OptedInAt,
        };
    }
}
