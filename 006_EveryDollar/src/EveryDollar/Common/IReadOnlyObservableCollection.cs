using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;

namespace EveryDollar.Common;

/// <summary>
/// A read-only view of an observable list: callers read and watch it, only its owner changes it.
/// </summary>
public interface IReadOnlyObservableCollection<out T> : IReadOnlyList<T>, INotifyCollectionChanged, INotifyPropertyChanged
{
}
