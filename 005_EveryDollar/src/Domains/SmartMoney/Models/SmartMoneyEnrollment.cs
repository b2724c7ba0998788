/*
 * Init-only snapshot of an opt-in flag and its opted-in date.
 */
namespace EveryDollar.Domains.SmartMoney.Models;

public class SmartMoneyEnrollment
{
    public bool IsOptedIn { get; init; }

    public DateTime OptedInDate { get; init; }
}
