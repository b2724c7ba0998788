namespace EveryDollar.Loading.Strategies;

public interface INotificationsLaunchStrategy : ILaunchStrategy
{
}
