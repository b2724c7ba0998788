/*
 * Supplies learn video properties as an array.
 */
namespace EveryDollar.Domains.Profile.DataAccess;

public interface ILearnVideoData
{
	LearnVideoProperties[] LearnVideoProperties { get; }
}
