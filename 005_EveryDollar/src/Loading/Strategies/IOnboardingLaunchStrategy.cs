namespace EveryDollar.Loading.Strategies;

public interface IOnboardingLaunchStrategy : ILaunchStrategy
{
}
