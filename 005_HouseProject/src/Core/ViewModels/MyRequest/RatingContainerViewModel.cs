/*
 * Flattens up to two groups of ratings into one list, professional first and then Dradetix, with a
 * RatingHeader leading each group. It also keeps one RatingSectionViewModel per group. Count,
 * GetItem and GetItemType let a list view walk the flat list: with three professional and two
 * Dradetix ratings, Count is 7 and positions 0 and 4 are headers. CanChange decides whether
 * ratings may still be edited, and CanSend checks that they are filled in.
 */
using System;
using System.Collections.Generic;
using Bss.Core.Extensions;
using System.Linq;
using Selrebex.Core.ViewModels.Alarm;
using ReactiveUI;
using HouseProject.Core.DataStructure;
using static HouseProject.Core.Screens.TEstimate;

namespace HouseProject.Core.ViewModels.MyRequest
{
    public class RatingContainerViewModel
    {
        #region Fields

        readonly IList<IReactiveObject> _allItems = new List<IReactiveObject>();
        readonly ReactiveList<RatingSectionViewModel> _sections = new ReactiveList<RatingSectionViewModel>();

        #endregion

        #region Constants

        public const int Header = 0;
        public const int Item = 1;

        #endregion

        public RatingContainerViewModel(IList<RatingDetailsViewModel> profesionalRatings, IList<RatingDetailsViewModel> dradetixRatings)
        {
            #region Profesional

            if (!profesionalRatings.IsNullOrEmpty())
            {
                _allItems.Add(new RatingHeader(new RatingDetailObservableList(profesionalRatings), Vote.ProfessionalTotalFormated));

                _allItems.AddRange(profesionalRatings);

                _sections.Add(CreateSection(profesionalRatings));

                // CanChange reads _allItems[0], so when both groups exist the Dradetix ratings
                // also take their flag from the professional header.
                var canChange = CanChange;
                foreach (var r in profesionalRatings)
                    r.CanChange = canChange;
            }

            #endregion

            #region Dradetix

            if (!dradetixRatings.IsNullOrEmpty())
            {
                _allItems.Add(new RatingHeader(new RatingDetailObservableList(dradetixRatings), Vote.DradetixTotalFormated));

                _allItems.AddRange(dradetixRatings);

                _sections.Add(CreateSection(dradetixRatings));

                var canChange = CanChange;
                foreach (var r in dradetixRatings)
                    r.CanChange = canChange;
            }

            #endregion
        }

        RatingSectionViewModel CreateSection(IList<RatingDetailsViewModel> items)
        {
            // Takes the section type from the first item, so the list must not be empty; both
            // callers guard against that with IsNullOrEmpty.
            return new RatingSectionViewModel(items[0].Type, new ReactiveList<RatingDetailsViewModel>(items));
        }

        #region Methods

        public bool CanSend()
        {
            foreach (var r in GetRatingsViewModels())
            {
                // Ratings of type "app" may stay at 0, but any other rating left at 0 blocks
                // sending.
                if (r.Percent == 0 && r.Type != "app")
                    return false;
            }

            return true;
        }

        #endregion

        #region Properties

        /// <summary>
        /// False when there are no items, and true when the first item is not a header. Otherwise
        /// it is true only when that header's total is zero within Double.Epsilon: a total of 0
        /// allows changes and 3.5 does not.
        /// </summary>
        public bool CanChange => !_allItems.Any() ? false : _allItems[0] is RatingHeader header ? Math.Abs(header.Rating.Total) < Double.Epsilon : true;

        #endregion

        #region method

        public IList<RatingDetailsViewModel> GetRatingsViewModels()
        {
            return _allItems.Where(i => i is RatingDetailsViewModel).Cast<RatingDetailsViewModel>().ToList();
        }

        #endregion

        #region Presentation

        public int Count => _allItems.Count;

        public IReactiveObject GetItem(int position)
        {
            return _allItems[position];
        }

        public ReactiveList<RatingSectionViewModel> Sections => _sections;

        public int GetItemType(int position)
        {
            if (GetItem(position) is RatingHeader)
                return Header;

            return Item;
        }

        #endregion
    }
}
