// Stand-in of ReactiveUI's Android observer of widget properties: a property changes when its widget event fires.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reactive.Linq;
using Android.Widget;
using ReactiveUI;

namespace Rx.Droid
{
    /// <summary>
    /// Only text, check and rating changes are mapped here; ReactiveUI also maps date and time
    /// pickers.
    /// </summary>
    public class AndroidObservableForWidgets : ICreatesObservableForProperty
    {
        /// <summary>
        /// Widget type and property name to the observable of the widget's change event.
        /// </summary>
        static readonly Dictionary<(Type Type, string Property), Func<object, IObservable<object>>> Events =
            new Dictionary<(Type, string), Func<object, IObservable<object>>>
            {
                [(typeof(TextView), nameof(TextView.Text))] = v =>
                    Observable.FromEventPattern<Android.Text.TextChangedEventArgs>(h => ((TextView)v).TextChanged += h, h => ((TextView)v).TextChanged -= h),
                [(typeof(CompoundButton), nameof(CompoundButton.Checked))] = v =>
                    Observable.FromEventPattern<CompoundButton.CheckedChangeEventArgs>(h => ((CompoundButton)v).CheckedChange += h, h => ((CompoundButton)v).CheckedChange -= h),
                [(typeof(RatingBar), nameof(RatingBar.Rating))] = v =>
                    Observable.FromEventPattern<RatingBar.RatingBarChangeEventArgs>(h => ((RatingBar)v).RatingBarChange += h, h => ((RatingBar)v).RatingBarChange -= h),
            };

        public int GetAffinityForObject(Type type, string propertyName, bool beforeChanged = false) =>
            !beforeChanged && Find(type, propertyName) != null ? 5 : 0;

        public IObservable<IObservedChange<object, object>> GetNotificationForProperty(object sender, Expression expression, string propertyName,
            bool beforeChanged = false, bool suppressWarnings = false) =>
            Find(sender.GetType(), propertyName)(sender).Select(_ => (IObservedChange<object, object>)new ObservedChange<object, object>(sender, expression, default));

        static Func<object, IObservable<object>> Find(Type type, string propertyName) =>
            Events.FirstOrDefault(e => e.Key.Property == propertyName && e.Key.Type.IsAssignableFrom(type)).Value;
    }
}
