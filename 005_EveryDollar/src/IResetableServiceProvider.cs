/*
 * Service provider that can be reset or switched to another ApiEnvironment.
 */
using EveryDollar.Configuration;

namespace EveryDollar;

public interface IResetableServiceProvider
{
    void Reset();

    void SwitchEnvironment(ApiEnvironment environment);
}
