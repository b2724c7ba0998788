/*
 * Lists reminder repeat frequencies. Monthly comes first, so it is the default value.
 */
namespace EveryDollar.Domains.Budget.Services.Reminders;

public enum RepeatInterval
{
    Monthly,
    Weekly,
    Daily
}
