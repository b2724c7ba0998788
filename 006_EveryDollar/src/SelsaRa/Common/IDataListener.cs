/*
 * Contract for a listener, identified by a Guid, that is told through OnDataChanged.
 */
namespace SelsaRa.Common;

public interface IDataListener
{
    public Guid Id { get; }
    public void OnDataChanged();
}
