namespace EveryDollar.Loading.Strategies;

public interface IEveryDollarLaunchStrategy : ILaunchStrategy
{
}
