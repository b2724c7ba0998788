namespace EveryDollar.Loading.Strategies;

public interface IAppTrackingLaunchStrategy : ILaunchStrategy
{
}
