// Stand-in of ReactiveUI's old ReactiveList<T>, handed on to DynamicData's ObservableCollectionExtended<T>.
using System;
using System.Collections.Generic;
using DynamicData.Binding;

namespace ReactiveUI
{
    public class ReactiveList<T> : ObservableCollectionExtended<T>, IReadOnlyReactiveList<T>
    {
        public ReactiveList()
        {
        }

        public ReactiveList(IEnumerable<T> items) : base(items)
        {
        }

        /// <summary>
        /// Until disposed, changes raise no events; one reset follows.
        /// </summary>
        public IDisposable SuppressChangeNotifications() => SuspendNotifications();
    }
}
