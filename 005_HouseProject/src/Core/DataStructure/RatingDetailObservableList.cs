/*
 * Wraps a list of rating detail view models and passes every IList operation straight through. It
 * adds an average score, republished whenever one of the original items reports a rating change.
 * The constructor subscribes to each item present at that moment. Those subscriptions live in a
 * CompositeDisposable that Dispose releases, after which no more averages are emitted.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using HouseProject.Core.ViewModels.MyRequest;
using Rx.Extensions;
using ReactiveUI;
using System.Reactive.Subjects;
using System.Reactive.Disposables;
using System.Reactive.Linq;

namespace HouseProject.Core.DataStructure
{

    public class RatingDetailObservableList : IList<RatingDetailsViewModel>, IDisposable
    {
        readonly IList<RatingDetailsViewModel> _container;
        readonly CompositeDisposable _disposable = new CompositeDisposable();
        readonly Subject<double> _subjectRating = new Subject<double>();

        public RatingDetailObservableList(IList<RatingDetailsViewModel> container)
        {
            _container = container;

            foreach (var item in container)
            {
                item
                    .WhenRatingChange
                    .SubscribeAction(EmitAverageChange)
                    .DisposeWith(_disposable);
            }
        }

        public int Count => _container.Count;

        public bool IsReadOnly => _container.IsReadOnly;

        public double Total
        {
            get
            {
                // An empty list yields 0 instead of letting Average throw on an empty sequence.
                if (_container == null || _container.Count == 0)
                {
                    return 0;
                }
                // Each item's Percent is scaled by 20 before averaging. Items with Percent 3 and 4
                // give 60 and 80, so Total is 70.
                return _container.Average(e => 20 * e.Percent);
            }
        }

        public IObservable<double> WhenRatingChange => _subjectRating.AsObservable();

        public RatingDetailsViewModel this[int index] { get => _container[index]; set => _container[index] = value; }

        public void Dispose()
        {
            _disposable.Dispose();
        }

        public int IndexOf(RatingDetailsViewModel item) => _container.IndexOf(item);

        public void Insert(int index, RatingDetailsViewModel item)
        {
            _container.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            _container.RemoveAt(index);
        }

        /// <summary>
        /// Only the wrapped list changes; no rating subscription is made for the added item. The
        /// same holds for Insert and the indexer setter.
        /// </summary>
        public void Add(RatingDetailsViewModel item)
        {
            _container.Add(item);
        }

        public void Clear()
        {
            _container.Clear();
        }

        public bool Contains(RatingDetailsViewModel item) => _container.Contains(item);

        public void CopyTo(RatingDetailsViewModel[] array, int arrayIndex)
        {
            _container.CopyTo(array, arrayIndex);
        }

        public bool Remove(RatingDetailsViewModel item) => _container.Remove(item);

        public IEnumerator<RatingDetailsViewModel> GetEnumerator() => _container.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => _container.GetEnumerator();

        /// <summary>
        /// Recomputes Total over the whole current list on each change rather than adjusting a
        /// running value.
        /// </summary>
        void EmitAverageChange()
        {
            _subjectRating.OnNext(Total);
        }
    }
}
