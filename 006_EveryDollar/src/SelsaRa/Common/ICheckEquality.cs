/*
 * Lets a type compare itself with another T, which may be null.
 */
namespace SelsaRa.Common;

public interface ICheckEquality<in T>
{
    bool CheckEquality(T? other);
}
