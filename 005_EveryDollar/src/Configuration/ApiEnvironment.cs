/*
 * Target backends that IResetableServiceProvider.SwitchEnvironment accepts: Production, QA or
 * Test.
 */
namespace EveryDollar.Configuration;

public enum ApiEnvironment
{
    Production,
    QA,
    Test
}
