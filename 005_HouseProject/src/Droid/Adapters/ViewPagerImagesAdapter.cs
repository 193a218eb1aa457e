/*
 * Pages through a list of images, building one FragmentViewPagerImage per image on demand.
 */
using System.Collections.Generic;
using Android.Support.V4.App;
using Dradetix.Core.ViewModels;

namespace HouseProject.Droid.Adapters
{
    /// <summary>
    /// One FragmentViewPagerImage page per image.
    /// </summary>
    public class ViewPagerImagesAdapter : FragmentStatePagerAdapter
    {
        private readonly IList<ImageViewModel> _images;

        public ViewPagerImagesAdapter(FragmentManager fm, IList<ImageViewModel> images) : base(fm)
        {
            _images = images;
        }

        /// <summary>
        /// The page count follows the list passed in, so the list must not change without the pager
        /// being told.
        /// </summary>
        public override int Count => _images.Count;

        public override Fragment GetItem(int position)
        {
            // Fragments are created only when the pager asks for a position, and
            // FragmentStatePagerAdapter may drop and recreate them as the user swipes.
            return FragmentViewPagerImage.NewInstance(_images[position]);
        }
    }
}
