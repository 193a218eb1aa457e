/*
 * Holds one rating question with its score and reports every write to Percent through
 * WhenRatingChange. No other property raises a notification.
 */
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using ReactiveUI;

namespace HouseProject.Core.ViewModels.MyRequest
{
    public class RatingDetailsViewModel : ReactiveObject, ICloneable
    {
        #region Observables

        /// <summary>
        /// Internal, so other code in the same assembly can push change signals too.
        /// </summary>
        internal readonly Subject<Unit> _subjectChange = new Subject<Unit>();

        #endregion

        #region Properties

        public int Id { get; set; }

        public string Title { get; set; }

        public string Type { get; set; }

        public bool CanChange { get; set; }

        private int _percent;
        public int Percent
        {
            get => _percent;
            set
            {
                _percent = value;
                // Fires on each assignment, even when the value does not change.
                _subjectChange.OnNext(Unit.Default);
            }
        }

        public IObservable<Unit> WhenRatingChange => _subjectChange.AsObservable();

        #endregion

        #region Methods

        public object Clone()
        {
            // The copy gets its own subject, so subscribers of the source are not told about
            // changes made to the clone.
            return new RatingDetailsViewModel
            {
                Id = Id,
                Title = Title,
                Type = Type,
                CanChange = CanChange,
                Percent = Percent
            };
        }

        #endregion
    }
}
