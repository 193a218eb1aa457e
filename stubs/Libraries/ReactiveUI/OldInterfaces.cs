// Stand-ins of old ReactiveUI interfaces: IActivatable (now IActivatableView) and IReadOnlyReactiveList<T>.
using System.Collections.Generic;
using System.Collections.Specialized;

namespace ReactiveUI
{
    public interface IActivatable : IActivatableView
    {
    }

    public interface IReadOnlyReactiveList<out T> : IReadOnlyList<T>, INotifyCollectionChanged
    {
    }
}
